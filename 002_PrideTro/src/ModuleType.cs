/*
 * Enumerates four module kinds, with implicit values numbered 0 to 3 in declared order.
 */
using System.ComponentModel.Design;
using DORROVAN;

namespace PrideTro
{
    public enum ModuleType
    {
        TYPE_MC12,
        TYPE_MC20,
        TYPE_EX_IO,
        TYPE_EX_EN
    }
}
