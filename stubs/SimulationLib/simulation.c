/*
 * Stand-in for the native simulation library "SimulateFuncPck" that the program's
 * SimulationHelper calls (outside code that cannot be had). Built as libSimulateFuncPck.so,
 * which Mono finds for DllImport("SimulateFuncPck") when it lies next to the calling assembly.
 *
 * InitSimulate keeps the function-block sections (Pro, one record per ProSectionLens entry, in
 * the layout CpuFuncBlock writes: serial number, function code and length two bytes each low
 * byte first, output count, input count, config length (2), the output and input node
 * addresses two bytes each low byte first, config bytes, ';') and the equal-node pairs
 * (KeyValuePairs, two node addresses per pair, each low byte first). RunSimulate takes input
 * address/value pairs and returns the address/value pairs that follow: nodes joined by pairs
 * carry one value, and the basic blocks (and, or, not, xor, xnor: function codes
 * 0x3000..0x3004) compute their outputs in execution order. Other blocks are not simulated
 * (their outputs stay 0). ResetSimulate clears the node values. Every call returns 0 on success.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>

#define NODE_COUNT 65536
#define MAX_OUTPUT_PAIRS 2000
#define CONSTANT0_NODE 0x00FE
#define CONSTANT1_NODE 0x00FF

typedef struct
{
    void *Pro;
    void *ProSectionLens;
    uint16_t ProNum;
    uint32_t ProLen;
    uint32_t Crc;
    uint16_t KeyValuePairsNum;
    void *KeyValuePairs;
} SimulateInit_s;

typedef struct
{
    void *Dic;
    uint16_t NumOfDic;
} SimulateParas_s;

typedef struct
{
    uint16_t code;
    int outCount, inCount;
    uint16_t *outs;
    uint16_t *ins;
} Block;

static Block *blocks;
static int blockCount;
static int initialized;
static uint16_t parent[NODE_COUNT];
static uint16_t value[NODE_COUNT];     /* value of a class, kept at its root */
static uint8_t used[NODE_COUNT];       /* node appears in the program or the inputs */

static uint16_t find(uint16_t n)
{
    while (parent[n] != n)
    {
        parent[n] = parent[parent[n]];
        n = parent[n];
    }
    return n;
}

static void free_blocks(void)
{
    int i;
    for (i = 0; i < blockCount; i++)
    {
        free(blocks[i].outs);
        free(blocks[i].ins);
    }
    free(blocks);
    blocks = NULL;
    blockCount = 0;
}

static int parse_block(const uint8_t *rec, int len, Block *b)
{
    int length, cfgLen, p, i;
    if (len < 11)
        return -1;
    length = rec[4] | rec[5] << 8;
    b->outCount = rec[6];
    b->inCount = rec[7];
    cfgLen = rec[8] | rec[9] << 8;
    if (6 + length != len || rec[len - 1] != ';' || 10 + 2 * (b->outCount + b->inCount) + cfgLen + 1 != len)
        return -1;
    b->code = (uint16_t)(rec[2] | rec[3] << 8);
    b->outs = calloc(b->outCount + 1, sizeof(uint16_t));
    b->ins = calloc(b->inCount + 1, sizeof(uint16_t));
    p = 10;
    for (i = 0; i < b->outCount; i++, p += 2)
        b->outs[i] = (uint16_t)(rec[p] | rec[p + 1] << 8);
    for (i = 0; i < b->inCount; i++, p += 2)
        b->ins[i] = (uint16_t)(rec[p] | rec[p + 1] << 8);
    return 0;
}

static void clear_values(void)
{
    memset(value, 0, sizeof(value));
    value[find(CONSTANT1_NODE)] = 1;
}

int InitSimulate(SimulateInit_s *init)
{
    const uint8_t *pro;
    const int16_t *lens;
    const uint8_t *pairs;
    uint32_t offset = 0;
    int i, k;

    free_blocks();
    initialized = 0;
    for (i = 0; i < NODE_COUNT; i++)
        parent[i] = (uint16_t)i;
    memset(used, 0, sizeof(used));
    if (init == NULL || (init->ProNum > 0 && (init->Pro == NULL || init->ProSectionLens == NULL)))
        return 1;

    pro = init->Pro;
    lens = init->ProSectionLens;
    blocks = calloc(init->ProNum + 1, sizeof(Block));
    for (i = 0; i < init->ProNum; i++)
    {
        int len = (uint16_t)lens[i];
        if (offset + len > init->ProLen || parse_block(pro + offset, len, &blocks[i]) != 0)
        {
            blockCount = i;
            free_blocks();
            return 2;
        }
        blockCount = i + 1;
        for (k = 0; k < blocks[i].outCount; k++)
            used[blocks[i].outs[k]] = 1;
        for (k = 0; k < blocks[i].inCount; k++)
            used[blocks[i].ins[k]] = 1;
        offset += len;
    }

    pairs = init->KeyValuePairs;
    for (i = 0; pairs != NULL && i < init->KeyValuePairsNum; i++)
    {
        uint16_t a = (uint16_t)(pairs[4 * i] | pairs[4 * i + 1] << 8);
        uint16_t b = (uint16_t)(pairs[4 * i + 2] | pairs[4 * i + 3] << 8);
        uint16_t ra = find(a), rb = find(b);
        used[a] = used[b] = 1;
        if (ra != rb)
            parent[ra] = rb;
    }
    clear_values();
    initialized = 1;
    return 0;
}

static int evaluate(const Block *b, uint16_t *result)
{
    int i, ones = 0;
    if ((b->code >> 8) != 0x30 || b->inCount == 0)
        return 0;
    for (i = 0; i < b->inCount; i++)
        ones += value[find(b->ins[i])] != 0;
    switch (b->code & 0xFF)
    {
    case 0: *result = ones == b->inCount; return 1;
    case 1: *result = ones > 0; return 1;
    case 2: *result = value[find(b->ins[0])] == 0; return 1;
    case 3: *result = ones % 2; return 1;
    case 4: *result = 1 - ones % 2; return 1;
    }
    return 0;
}

int RunSimulate(SimulateParas_s *input, SimulateParas_s *output, uint32_t totalSimTime)
{
    const uint8_t *in;
    uint8_t *out;
    int i, k, n;
    (void)totalSimTime;

    if (!initialized)
        return 1;
    if (input == NULL || output == NULL || output->Dic == NULL || (input->NumOfDic > 0 && input->Dic == NULL))
        return 3;

    in = input->Dic;
    for (i = 0; i < input->NumOfDic; i++)
    {
        uint16_t addr, val;
        memcpy(&addr, in + 4 * i, 2);
        memcpy(&val, in + 4 * i + 2, 2);
        used[addr] = 1;
        value[find(addr)] = val;
    }
    value[find(CONSTANT0_NODE)] = 0;
    value[find(CONSTANT1_NODE)] = 1;

    for (i = 0; i < blockCount; i++)
    {
        uint16_t result;
        if (!evaluate(&blocks[i], &result))
            continue;
        for (k = 0; k < blocks[i].outCount; k++)
            value[find(blocks[i].outs[k])] = result;
    }

    out = output->Dic;
    n = 0;
    for (i = 0; i < NODE_COUNT && n < MAX_OUTPUT_PAIRS; i++)
    {
        uint16_t addr = (uint16_t)i, val;
        if (!used[i])
            continue;
        val = value[find(addr)];
        memcpy(out + 4 * n, &addr, 2);
        memcpy(out + 4 * n + 2, &val, 2);
        n++;
    }
    output->NumOfDic = (uint16_t)n;
    return 0;
}

int ResetSimulate(void)
{
    if (!initialized)
        return 1;
    clear_values();
    return 0;
}

/* One 32-bit value per block in execution order: the value of its first output. */
int GetAddInforSimulate(int32_t *fbInfo, uint16_t fbCount)
{
    int i;
    if (!initialized || fbInfo == NULL)
        return 1;
    for (i = 0; i < fbCount; i++)
        fbInfo[i] = i < blockCount && blocks[i].outCount > 0 ? value[find(blocks[i].outs[0])] : 0;
    return 0;
}

int GetVersion_SimulateFuncPck(char *version, int size)
{
    if (version == NULL || size <= 0)
        return 1;
    snprintf(version, (size_t)size, "%s", "1.0.0.1");
    return 0;
}
