namespace GarroLix
{
    partial class FrmMain
    {
    }
}
