using System.Windows.Forms;
using DORROVAN;

namespace PrideTro
{
    /// <summary>
    /// 硬件更改类型
    /// </summary>
    public enum HardChangeType
    {
        //AddModule 0
        AddModule,
        //DelModule 1
        DelModule,
        //MovModule 2
        MovModule,
        //RplMainModule 3
        RplMainModule,
        //AddElement 4
        AddElement,
        //DelElement 5
        DelElement,
        //MovElement 6
        MovElement
    }
}
