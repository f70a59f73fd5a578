namespace EVTADOR
{
    partial class main
    {
    }
}
