/*
 * A plain value type that groups an order number, a description and two integer type codes. Its
 * three constructors differ only in how many of these are supplied, and any code that is left out
 * is set to 0.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace DalvaZa
{
    public struct TemplateDefaultNode
    {
        public int _nOrderNum;
        public string _sDescription;
        public int _nDataType;
        public int _nBusinessType;
        /// <summary>
        /// Data type (BOOL) and business type default to 0 when they are not given.
        /// </summary>
        public TemplateDefaultNode(int odNum, string sDcptn)
            : this(odNum, sDcptn, 0)
        {
        }
        /// <summary>
        /// Sets the business type to 0 and takes the other three values from its arguments.
        /// </summary>
        public TemplateDefaultNode(int odNum, string sDcptn, int dtType)
        {
            _nOrderNum = odNum;
            _sDescription = sDcptn;
            _nDataType = dtType;
            _nBusinessType = 0;
        }
        /// <summary>
        /// The only constructor that takes the business type from an argument.
        /// </summary>
        public TemplateDefaultNode(int odNum, string sDcptn, int dtType, int bsnssType)
        {
            _nOrderNum = odNum;
            _sDescription = sDcptn;
            _nDataType = dtType;
            _nBusinessType = bsnssType;
        }
    }
}
