using System;
using System.Collections.Generic;
using System.Drawing;

namespace DORROVAN
{
    /// <summary>
    /// A template that the editor's trees offer for dragging: its names, the class created for it
    /// (by type name) and the shapes that show it.
    /// </summary>
    public class AbstractTemplate
    {
        protected int m_nId;
        protected string m_strTemplateName;
        protected string m_strTemplateNameShort;
        protected string m_strTemplateNameDisplayed;
        protected string m_strClassName;
        protected string m_strLabelName;
        protected string m_strImageName;
        protected int m_nTemplateStatus;
        protected Image m_image;
        public RectangleF m_rectBound = new RectangleF(0, 0, 80, 60);
        protected List<BGGraph> m_graphlist = new List<BGGraph>();

        /// <param name="templateName">unique name of the template</param>
        /// <param name="templateNameShort">short name</param>
        /// <param name="sClassName">full type name of the class created for it</param>
        /// <param name="groupName">group (label) of the template</param>
        /// <param name="imgName">image file name</param>
        /// <param name="nTemplateStatus">status</param>
        public AbstractTemplate(string templateName, string templateNameShort, string sClassName, string groupName, string imgName, int nTemplateStatus)
        {
            m_strTemplateName = templateName;
            m_strTemplateNameShort = templateNameShort;
            m_strTemplateNameDisplayed = templateName;
            m_strClassName = sClassName;
            m_strLabelName = groupName;
            m_strImageName = imgName;
            m_nTemplateStatus = nTemplateStatus;
        }

        public AbstractTemplate(int nid, string templateName, string templateNameShort, string sClassName, string groupName, string imgName, int nTemplateStatus)
            : this(templateName, templateNameShort, sClassName, groupName, imgName, nTemplateStatus)
        {
            m_nId = nid;
        }

        public AbstractTemplate(int nid, string templateName, string templateNameShort, string sClassName, string groupName, string imgName)
            : this(nid, templateName, templateNameShort, sClassName, groupName, imgName, 0)
        {
        }

        public int Id
        {
            get { return m_nId; }
        }

        public string TemplateName
        {
            get { return m_strTemplateName; }
            set { m_strTemplateName = value; }
        }

        public string TemplateNameShort
        {
            get { return m_strTemplateNameShort; }
        }

        public string TemplateNameDisplayed
        {
            get { return m_strTemplateNameDisplayed; }
            set { m_strTemplateNameDisplayed = value; }
        }

        public string ClassName
        {
            get { return m_strClassName; }
        }

        public string LabelName
        {
            get { return m_strLabelName; }
            set { m_strLabelName = value; }
        }

        public string ImageName
        {
            get { return m_strImageName; }
        }

        public int AbstrctTemplateStatus
        {
            get { return m_nTemplateStatus; }
        }

        public Image TemplateImage
        {
            get { return m_image; }
        }

        public List<BGGraph> GraphList
        {
            get { return m_graphlist; }
        }

        /// <summary>
        /// Keeps the image; an input or output shows it with its name.
        /// </summary>
        public virtual void InitialTemplate(Image img)
        {
            m_image = img;
        }

        /// <summary>
        /// A function block's shapes: a rounded frame and its name as the caption in the middle,
        /// clear of the run number at the top and the block numbers at the bottom.
        /// </summary>
        protected void InitialTemplate_fb(Image img)
        {
            m_image = img;
            m_graphlist.Clear();
            BGPolyline frame = new BGPolyline(m_rectBound);
            frame.SetAsRounedRectangle();
            m_graphlist.Add(frame);
            BGText caption = new BGText(new RectangleF(0, 0, 0, 0));
            caption.TextContent = m_strTemplateNameDisplayed;
            caption.FitContent(new SizeF(m_rectBound.Width - 20, m_rectBound.Height - 20 - 32));
            caption.m_rectBound.X = (m_rectBound.Width - caption.m_rectBound.Width) / 2;
            caption.m_rectBound.Y = (m_rectBound.Height - caption.m_rectBound.Height) / 2;
            m_graphlist.Add(caption);
        }

        public virtual void ChangeTemplateLang(LangType eLang)
        {
            string sRes;
            if (eLang == LangType.ENGLISH)
            {
                if (DAHelper.s_biDictTwoLangs_ioTmpltInLgc.TryGetKey(m_strTemplateName, out sRes))
                {
                    m_strTemplateName = sRes;
                    m_strTemplateNameDisplayed = sRes;
                }
            }
            else if (DAHelper.s_biDictTwoLangs_ioTmpltInLgc.TryGetValue(m_strTemplateName, out sRes))
            {
                m_strTemplateName = sRes;
                m_strTemplateNameDisplayed = sRes;
            }
        }
    }
}
