namespace DORROVAN
{
    /// <summary>
    /// Mode of all shapes: editing, or running (simulation, online monitor and other read-only views).
    /// </summary>
    public enum GraphMode
    {
        MODE_EDIT,
        MODE_RUN
    }

    /// <summary>
    /// The tool's two languages; it starts in Chinese.
    /// </summary>
    public enum LangType
    {
        CHINESE,
        ENGLISH
    }

    /// <summary>
    /// Pin direction. Inputs come first, so sorting by it puts them before the outputs.
    /// </summary>
    public enum NodeType
    {
        INPUT,
        OUTPUT
    }

    public enum NodeDataType
    {
        BOOL,
        UINT8,
        UINT32,
        FLOAT
    }

    /// <summary>
    /// What a pin is used for beyond its data; it decides which links the link tool allows.
    /// </summary>
    public enum NodeBusinessType
    {
        None,
        EncoderChannel1,
        RestrainType,
        Interlock,
        ForceType,
        HELM_MONITOR_AE_INPUT
    }

    /// <summary>
    /// What a serialization is for: it picks which keys are written and read.
    /// </summary>
    public enum FilePurpose
    {
        None,
        Project,
        LowerComputer
    }

    public enum BGToolType
    {
        TOOL_SELECT,
        TOOL_BOXSELECT,
        TOOL_LINKLINE,
        TOOL_OFFSET,
        TOOL_COMPOUND
    }

    public enum EllipseShape
    {
        SHAPE_CIRCLE,
        SHAPE_POINT
    }

    /// <summary>
    /// Configuration way of a zone switch: the index of the configuration combo. Each family is
    /// numbered from 0 in its combo's item order.
    /// </summary>
    public enum DZSCfgWayType
    {
        // four IO groups of a KLM
        allOut = 0,
        io1Alarm = 1,
        io4Alarm = 2,
        io1io4Alarm = 3,
        io2io3Ossd = 4,
        io2Fault = 5,

        // columns A and B of the radar zone switch
        Nocfg = 0,
        DZSAllCfg = 1,
        DZSCfg_AB = 2,
        DZSCfg_AF = 3,
        DZSCfg_BC = 4,
        DZSCfg_BD = 5,
        DZSCfg_BF = 6,

        // up/down and left/right zones of the radar zone switch
        UD_UD = 0,
        UDLR_UD = 1,
        UD_HW = 2,
        UD_LR_H = 3,
        UD_LR_W = 4,
        UD_UDLR = 5,
        UD_Center = 6
    }
}

namespace DORROVAN
{
    /// <summary>
    /// The link to the controller, as the connect combo numbers it: 0 the USB/Ethernet link that
    /// online monitoring runs on, 1 the serial link, whose baud rate limits writing.
    /// Int constants, since the connect mode they are compared with is an int.
    /// </summary>
    public static class ComType
    {
        public const int USB = 0;
        public const int CU = 1;
    }
}
