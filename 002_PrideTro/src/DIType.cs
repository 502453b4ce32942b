using System;

namespace PrideTro
{
    /// <summary>
    /// 特征分类
    /// </summary>
    [Flags]
    public enum DIType
    {
        /// <summary>
        /// 非测试
        /// </summary>
        TYPE_NOTDT = 1,
        /// <summary>
        /// 测试模块
        /// </summary>
        TYPE_TEST = 2,
        /// <summary>
        /// 雷达
        /// </summary>
        TYPE_LIDAR = 4,
        /// <summary>
        /// 电源模块
        /// </summary>
        TYPE_POWER = 8,
        /// <summary>
        /// SSI编码器
        /// </summary>
        TYPE_ENCODER_SSI = 16,
        /// <summary>
        /// SIN/COS编码器
        /// </summary>
        TYPE_ENCODER_SinCos = 32,
        /// <summary>
        /// AB编码器
        /// </summary>
        TYPE_ENCODER_AB = 64,
        /// <summary>
        /// SIN/COS编码器和AB编码器
        /// </summary>
        TYPE_ENCODER_SinCosAB = 96,
        /// <summary>
        /// 编码器汇总
        /// </summary>
        TYPE_ENCODER = TYPE_ENCODER_SSI | TYPE_ENCODER_SinCos | TYPE_ENCODER_AB,
        /// <summary>
        /// 传输的485模块顺序
        /// </summary>
        TYPE_485 = 128,
    }
}
