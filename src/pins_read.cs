namespace EVTADOR
{
	/// <summary>
	/// The pin levels that job 21 read, one line a pin.
	/// </summary>
	public class pins_read : dialog_form
	{
		public pins_read()
		{
			string[] names = { "CS", "DO", "WP", "GND", "DI", "CLK", "HOLD", "VCC" };

			this.Text = "Read Pins";
			this.label1.Text = "";
			for (int i = 0; i < Module1.pins.Length && i < names.Length; i++)
			{
				this.label1.Text += "Pin " + (i + 1) + " " + names[i] + ": " + (Module1.pins[i] != 0 ? "High" : "Low") + "\r\n";
			}
		}
	}
}
