/*
 * Builds the printable cover page for a configuration report: an HTML fragment with the logo,
 * title, cover picture and module name, plus a matching CSS block. Inital must run before the
 * fragment or style properties are read, since until then they hold null. Images are embedded as
 * base64 PNG data URIs, so the markup needs no external files. The CSS hides the cover on screen
 * and shows it only in print, forcing the report body onto the next page.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using GarroLix.Properties;
using System.Resources;
namespace GarroLix
{
    public class PrintTool
    {
        /// <summary>
        /// Holds CSS rules only, without a surrounding style tag; the consumer decides where to
        /// insert them.
        /// </summary>
        private string coverTocStyle;
        /// <summary>
        /// Not assigned by Inital, so it stays null unless set through CoverTocJs.
        /// </summary>
        private string coverTocJs;

        /// <summary>
        /// HTML for the cover page, followed by the opening tag of the content div. That div is
        /// left open so report text appended after it falls inside it.
        /// </summary>
        private string coverTocCSS;
        
        /// <summary>
        /// Encodes the image by saving it into a memory stream in the given format and converting
        /// the resulting bytes. The stream is disposed on return.
        /// </summary>
        private static string ImageToBase64(Image image, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // 将图片保存到内存流中
                image.Save(ms, format);

                // 将内存流中的字节转换成 Base64 字符串
                return Convert.ToBase64String(ms.ToArray());
            }
        }
        /// <summary>
        /// Fills CoverTocCSS and CoverTocStyle from resources and the CPU configuration, and
        /// calling it again rebuilds both. The argument and its SystemInfo must be non-null because
        /// the module line reads the model number.
        /// </summary>
        public void Inital(CpuConfig m_cpuConfigToConfirm)
        {
            // Each image is re-encoded as PNG on every call, whatever format it is stored in.
            string logo = ImageToBase64(Resources.logoCompany, ImageFormat.Png);
            string cover = ImageToBase64(Resources.cover, ImageFormat.Png);
            // Joins the resource label, a full-width colon and the model number into the red
            // device line under the cover picture.
            string moduleName = GarroLix.Properties.Resources.mainModule + "：" +m_cpuConfigToConfirm.SystemInfo.ModelNumber;

            string reportName = Resources.configReport;
            string title = Resources.JALRATO;
          // In this interpolated verbatim string, doubled quotes produce literal quotes in the
          // HTML, and the braces insert the base64 images and resource texts.
          coverTocCSS = $@"<div class=""cover"">
        <!--封面顶部：品牌-->
        <div class=""cover-header"">
			<div class=""cover-log"">
				<img src=""data:image/png;base64,{logo}"" alt=""Example品牌标识"" class=""cover-logo"">
			</div>		
            <div class=""cover-title"">{title}</div>
			 <div class=""cover-subtitle"">{reportName}</div>
        </div>
        <!-- 封面中部：标题 -->
        <!-- 中部设备名称 -->
        <div class=""cover-device"" >
            <div class=""cover-image"">
            	<img src=""data:image/png;base64,{cover}"" alt =""封面配图"">
            </div>
            <div class=""cover-device-name"" > {moduleName}</div>
        </div>
       <!-- 底部公司信息（固定到A4底部） -->
        <div class=""cover-footer"" >
            <div class=""cover-footer-line"" ></div> <!-- 分割线 -->
            <div class=""cover-company-cn"" > 示例设备公司</div>
            <div class=""cover-company-en"" > Example Devices Corporation</div>
        </div>
    </div>
    <div class=""content"">";
          // Literal CSS braces are doubled because the string is interpolated. On screen, the
          // later .cover display:none overrides the earlier flex rule. Inside @media print, the
          // cover becomes a block of at least A4 height, the footer is pinned 2cm from its bottom,
          // and .content starts on a new page.
          coverTocStyle = $@"
            .cover {{
                width: 210mm; /* A4宽度 */
                min-height: 297mm; /* A4高度 */
                background-color: #ffffff;
                font-family: 'Source Han Sans SC', 'Microsoft YaHei', sans-serif;
                margin: 0 auto;
                 padding: 2cm 3cm;
                display: flex;
                flex-direction: column;
                align-items: center; /* 所有元素水平居中 */
                position: relative; /* 作为底部元素的定位容器 */
                overflow: hidden; /* 防止内容溢出 */
            }}
		/* ========== 封面左上角LOGO（缩小+靠左） ========== */
            .cover-logo {{
                position: absolute; /* 绝对定位到左上角 */
                top: 3cm; /* 距离顶部2cm */
                left: 5cm; /* 距离左侧3cm */
                width: 100px; /* 缩小LOGO尺寸（可自定义） */
                height: auto; /* 保持宽高比 */
                z-index: 10; /* 确保在最上层 */
            }}
            .cover-logo img{{
                width: 100%;
                height: 100%;
                object-fit: contain; /* 保持图片完整，不拉伸 */
            }}
       /* ========== 封面顶部元素 ========== */
            .cover-header {{
                text-align: center;
                 margin-top: 2cm; /* 顶部留白 */
            }}
       
            .cover-title {{
                font-size: 24px;
                color: #000;
                margin-bottom: 20px;
            }}
            .cover-subtitle {{
                font-size: 24px;
                font-weight: bold;
                color: #333;
            }}

        /* ========== 封面中部产品图 ========== */
            .cover-image {{
                text-align: center;
                margin: 4cm 0; /* 上下留白，保证图片居中 */
                width: 100%;
            }}
            .cover-image img{{
                width: 100%; /* 适配封面宽度 */
                height: auto;
                display: inline-block;
            }}

        /* ========== 封面中部设备名称 ========== */
            .cover-device {{
                text-align: center;
                margin-bottom: 2cm;
                width: 100%;
             }}
            .cover-device-name {{
                font-size: 18px;
                color: #c00; /* 红色字体 */
                font-weight: bold;
            }}

        /* ========== 封面底部公司信息（固定到A4底部） ========== */
            .cover-footer {{
                display: flex;
                flex-direction: column;
                justify-content: center; /* 垂直居中 */
                align-items: center; /* 水平居中 */
                text-align: center; /* 确保文本居中 */
            }}
            .cover-footer-line {{
                width: 100%;
                height: 0; 
                border-top: 1px solid #000000; /* 使用1像素黑色实线上边框作为分割线 */
                margin: 10px 0;
            }}
            .cover-company-cn {{
                font-size: 16px;
                color: #333;
                margin-bottom: 5px;
            }}
            .cover-company-en {{
                font-size: 14px;
                color: #666;
             }}
             /* 所有文本统一使用思源黑体 */
             .cover-company-cn,
             .cover-company-en {{
                 font-family: 'Source Han Sans SC', 'Microsoft YaHei', sans-serif;
             }}
            /* 默认情况下隐藏封面 */
             .cover{{
                display: none;
            }}

            @media print{{
/* 2. 针对封面图片的专属规则，覆盖通用规则 */
    /* 通过更具体的选择器 .cover .cover-img 来提高优先级 */
         

            img {{
                /* 核心规则：让图片最大宽度为纸张可用宽度，高度自动等比例缩放 */
                  max-width: 100% !important;
                  height: auto !important;
                /* 防止图片在打印时被分页符截成两半 */
                  page-break-inside: avoid;
                /* 可选：为所有打印的图片添加一个细边框，使其在黑白打印中边界更清晰 */
                  /*border: 1px solid #ddd !important;*/
            }}
 

        /* 1. 消除默认边距*/
            body{{
                  margin: 0!important;
                  padding: 0!important;
                  height: auto!important;
             }}

    /* 2.：重新定义封面样式 */
            .cover{{
                position: relative; /* 1. 建立定位基准 */
                min-height: 297mm;
                padding: 2cm 3cm;
                padding-bottom: 4cm; /* 3. 预留底部空间，根据你的页脚高度调整 (例如 2cm页脚高度 + 2cm额外边距) */   
                display: block; /* 传统块级布局 */
                text-align: center; /* 实现内容居中 */
            }}
    /* 3. 在封面*之后*的内容前强制分页 */
            .content{{
                page-break-before: always; /* 这能确保报告正文从第二页开始 */
            }}

    /* 4. 调整底部信息定位 */
        .cover-footer{{
            position: absolute; /* 2. 绝对定位 */
            bottom: 2cm; /* 2. 固定在容器底部 */
            left: 3cm; /* 左右与容器内边距对齐 */
            right: 3cm;
            text-align: center;
    /* 移除原有的Flexbox属性 */
            display: block;
        }}

    /* 5. 隐藏不应打印的元素 */
        .no-print{{
            display: none!important;
            }}
    }}";


        }

        /// <summary>
        /// Getter and setter are plain, so the HTML can be replaced after Inital without rebuilding
        /// the style.
        /// </summary>
        public string CoverTocCSS
        {
            get { return coverTocCSS; }
            set { coverTocCSS = value; }
        }
        public string CoverTocStyle
        {
            get { return coverTocStyle; }
            set { coverTocStyle = value; }
        }
        public string CoverTocJs
        {
            get { return coverTocJs; }
            set { coverTocJs = value; }
        }
    }
}
