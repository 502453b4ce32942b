/*
 * Holds the single edge-type setting of a function block and carries it either as a one-byte block
 * (GetFbAttribute / SetFbAttribute) or as a named serialization entry (GetObjectData and the
 * serialization constructor).
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DalvaZa
{
    [Serializable]
    public class EdgeCheckAttributes : FbAttributes
    {
        //属性结构体
        private int change;
        private int edgetype;

        public EdgeCheckAttributes()
        {
	        edgetype = 0;
        }

        public override void Destory()
        {
	        base.Destory();
        }

        public int Change
        {
		get {return change;}
		set {this.change = value;}
	    }

        public int EdgeType
        {
		get {return edgetype;}
		set {this.edgetype = value;}
	    }
        

        
        //获取功能块实例的属性

        public byte[] GetFbAttribute()
        {
            // One byte only: the cast keeps the low 8 bits of edgetype, so values above 255 do not
            // survive a trip through SetFbAttribute.
            byte[] config = {                
            (byte)this.edgetype,           
            };

            return config;
        }

        public void SetFbAttribute(byte[] config)
        {
            // Needs a non-empty array. Any bytes after the first are ignored.
            edgetype = config[0];        
        }

        // 反序列化, 反序列化时用
        public EdgeCheckAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads the entry under the same name GetObjectData writes; the parameterless
            // constructor's default is not applied on this path.
            edgetype = info.GetInt32("edgetype");
            
        }
        //序列化
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
             info.AddValue("edgetype", edgetype, typeof(int));
        }
    }
}
