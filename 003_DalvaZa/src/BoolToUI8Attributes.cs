/*
 * Stores a single count, 3 by default, which can be set through Input_number or SetFbAttribute. It
 * travels through .NET binary serialization under the key input_number; the serialization
 * constructor reads that key and GetObjectData writes it.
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
    public class BoolToUI8Attributes : FbAttributes
    {
        /// <summary>
        /// Not serialized; only the Change property touches it.
        /// </summary>
        private int change;
        private int input_number;
        public BoolToUI8Attributes()
        {
            input_number = 3;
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

        public int Input_number
        {
            get => input_number;
            set => input_number = value;
        }

        /// <summary>
        /// Stores the count exactly as given, with no range check, just as the Input_number setter
        /// does.
        /// </summary>
        public void SetFbAttribute(int inputParsCount)
        {
            input_number = inputParsCount;
        }


        /// <summary>
        /// The key must match the one GetObjectData writes, or GetInt32 throws
        /// SerializationException.
        /// </summary>
        public BoolToUI8Attributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            input_number = info.GetInt32("input_number");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("input_number", input_number, typeof(int));
        }
    }
}
