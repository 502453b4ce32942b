/*
 * Names the logic unit that a piece of diagnostic data belongs to, one enum member per unit.
 */
namespace GarroLix
{
    /// <summary>
    /// 诊断图形
    /// </summary>
    public class DiagnoseGraphic
    {
        /// <summary>
        /// 诊断数据所在的逻辑单元，取值与LogicGraphic.LogicUnitID一致：0为MPU，1为第一个EPU。
        /// </summary>
        public enum DiagnoseLogicGraphType
        {
            D_MPU = 0,
            D_EPU1 = 1
        }
    }
}
