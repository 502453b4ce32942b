/*
 * Stores a single output count, 3 by default, which can be set through Output_number or
 * SetFbAttribute. It travels through .NET binary serialization under the key output_number, which
 * the serialization constructor reads and GetObjectData writes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing.Design;
using System.Security;
using System.Security.Permissions;

namespace DalvaZa
{
    [Serializable]
    public class UI8ToBoolAttributes : FbAttributes
    {

        /// <summary>
        /// Not serialized; only the Change property reads and writes it.
        /// </summary>
        private int change;
        private int output_number;
        public UI8ToBoolAttributes()
        {
            output_number = 3;
        }

        /// <summary>
        /// The override is empty, so the base class's Destory is not run for this type.
        /// </summary>
        public override void Destory()
        {
        }

        public int Change
        {
            get { return change; }
            set { change = value; }
        }

        public int Output_number
        {
            get => output_number;
            set => output_number = value;
        }

        /// <summary>
        /// Stores the argument unchanged as the output count, just as the Output_number setter
        /// does; there is no range check.
        /// </summary>
        public void SetFbAttribute(int inputParsCount)
        {
            output_number = inputParsCount;
        }


        /// <summary>
        /// The key must match the one GetObjectData writes, or GetInt32 throws
        /// SerializationException.
        /// </summary>
        public UI8ToBoolAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            output_number = info.GetInt32("output_number");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("output_number", output_number, typeof(int));
        }
    }
}
