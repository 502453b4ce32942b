// Stand-in for the safety controller (see Program.cs). Runs the downloaded safety program: the
// function blocks of the MPU library (records as CpuFuncBlock writes them: serial number,
// function code and length, low byte first, output and input counts, config length, the output
// and input node addresses two bytes each low byte first, config bytes, ';') and the equivalent
// node pairs (each pair two node addresses, high byte first). Nodes joined by pairs carry one
// value; the basic blocks (and, or, not, xor, xnor: function codes 0x3000..0x3004) compute
// their outputs from their inputs, one scan in execution order per call.
using System.Collections.Generic;

namespace DeviceStandIn
{
    class FuncBlock
    {
        public int Code;
        public int[] Outputs;
        public int[] Inputs;
    }

    class LogicEngine
    {
        public const int Constant0Node = 0x00FE;
        public const int Constant1Node = 0x00FF;

        readonly List<FuncBlock> blocks = new List<FuncBlock>();
        readonly Dictionary<int, int> parent = new Dictionary<int, int>();
        readonly Dictionary<int, int> classValue = new Dictionary<int, int>();
        readonly HashSet<int> blockDriven = new HashSet<int>();
        readonly SortedSet<int> nodes = new SortedSet<int>();

        public int BlockCount { get { return blocks.Count; } }

        /// <summary>Parses one block record; null when the record is not well formed.</summary>
        public static FuncBlock ParseBlock(byte[] rec)
        {
            if (rec == null || rec.Length < 11)
                return null;
            int length = rec[4] | rec[5] << 8;
            if (6 + length != rec.Length || rec[rec.Length - 1] != (byte)';')
                return null;
            int outCount = rec[6];
            int inCount = rec[7];
            int cfgLen = rec[8] | rec[9] << 8;
            if (10 + 2 * (outCount + inCount) + cfgLen + 1 != rec.Length)
                return null;
            FuncBlock fb = new FuncBlock { Code = rec[2] | rec[3] << 8, Outputs = new int[outCount], Inputs = new int[inCount] };
            int p = 10;
            for (int i = 0; i < outCount; i++, p += 2)
                fb.Outputs[i] = rec[p] | rec[p + 1] << 8;
            for (int i = 0; i < inCount; i++, p += 2)
                fb.Inputs[i] = rec[p] | rec[p + 1] << 8;
            return fb;
        }

        public void Load(List<FuncBlock> fbs, List<int[]> pairs)
        {
            blocks.Clear();
            parent.Clear();
            classValue.Clear();
            blockDriven.Clear();
            nodes.Clear();
            blocks.AddRange(fbs);
            foreach (int[] pair in pairs)
            {
                nodes.Add(pair[0]);
                nodes.Add(pair[1]);
                int a = Find(pair[0]), b = Find(pair[1]);
                if (a != b)
                    parent[a] = b;
            }
            foreach (FuncBlock fb in blocks)
            {
                foreach (int n in fb.Inputs)
                    nodes.Add(n);
                foreach (int n in fb.Outputs)
                {
                    nodes.Add(n);
                    blockDriven.Add(n);
                }
            }
        }

        int Find(int node)
        {
            int p;
            while (parent.TryGetValue(node, out p) && p != node)
                node = p;
            return node;
        }

        public int Value(int node)
        {
            int v;
            return classValue.TryGetValue(Find(node), out v) ? v : 0;
        }

        /// <summary>True for a node whose value a block output gives (directly or along the pairs).</summary>
        public bool IsBlockDriven(int node)
        {
            int root = Find(node);
            foreach (int n in blockDriven)
            {
                if (Find(n) == root)
                    return true;
            }
            return false;
        }

        public IEnumerable<int> Nodes { get { return nodes; } }

        /// <summary>Output value of block i (its first output), 0 when it has none.</summary>
        public int BlockValue(int i)
        {
            FuncBlock fb = blocks[i];
            return fb.Outputs.Length > 0 ? Value(fb.Outputs[0]) : 0;
        }

        /// <summary>One scan: the given inputs, then every block in execution order.</summary>
        public void Scan(IDictionary<int, int> inputs, bool running)
        {
            classValue[Find(Constant0Node)] = 0;
            classValue[Find(Constant1Node)] = 1;
            foreach (KeyValuePair<int, int> kv in inputs)
                classValue[Find(kv.Key)] = kv.Value;
            foreach (FuncBlock fb in blocks)
            {
                int result;
                if (!running || !Evaluate(fb, out result))
                {
                    if (running)
                        continue;
                    result = 0;
                }
                foreach (int n in fb.Outputs)
                    classValue[Find(n)] = result;
            }
        }

        bool Evaluate(FuncBlock fb, out int result)
        {
            result = 0;
            if ((fb.Code >> 8) != 0x30 || fb.Inputs.Length == 0)
                return false;
            int kind = fb.Code & 0xFF;
            int ones = 0;
            foreach (int n in fb.Inputs)
                ones += Value(n) != 0 ? 1 : 0;
            switch (kind)
            {
                case 0: result = ones == fb.Inputs.Length ? 1 : 0; return true;
                case 1: result = ones > 0 ? 1 : 0; return true;
                case 2: result = Value(fb.Inputs[0]) != 0 ? 0 : 1; return true;
                case 3: result = ones % 2; return true;
                case 4: result = 1 - ones % 2; return true;
            }
            return false;
        }
    }
}
