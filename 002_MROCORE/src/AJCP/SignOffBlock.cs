using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Sign-off block drawn like CHECKBY: a bold caption, its SIGNDATA beneath, and a box around the block.
    /// SIGNLIST sets its HeightMax so that the blocks of a row are as high as each other.
    /// </summary>
    public abstract class SignOffBlock : AJCP_ELEMENT
    {
        private SIGNDATA m_SignData;

        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }

        public SIGNDATA SignData { get { return m_SignData; } }

        /// <summary>
        /// Height of the signature name row; 0 and ignored without SIGNDATA.
        /// </summary>
        public int HeightMax
        {
            get { return (m_SignData != null) ? m_SignData.SignName.Height : 0; }
            set { if (m_SignData != null) m_SignData.SignName.Height = value; }
        }

        protected abstract string Caption { get; }

        protected abstract StyleEnum BoxStyle { get; }

        protected SignOffBlock(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (!p_isValid) return;
            m_SignData = new SIGNDATA(p_SourceNode.SelectSingleNode("SIGNDATA"), this);
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            int l_start = i_Top;
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            p_Top += StylesManager.SpaceBefore;
            p_Top = AddRow(StyleEnum.Bold, Caption, p_Top, p_Left + 20, p_Width - 40, 0).Bottom;
            p_Top = m_SignData.Perform(p_Top, p_Left + 20, p_Width - 40);
            AddRow(BoxStyle, " ", l_start, p_Left, p_Width, -1).Height = p_Top - l_start;
            return p_Top;
        }
    }
}
