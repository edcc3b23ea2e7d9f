/*
 * Holds one publication row and writes it as an XML "row" element. Assigning
 * AssociatedPublication, which both constructors do, fills every display field: from the DATABASE
 * when it is set, or with fixed "DOCUMENTATION PORTAL" values when it is null. XMLWrite then emits
 * those fields, a validity indicator chosen from the expired and not-released flags, and localized
 * labels from RessourcesManager. ROW_PublicationComparer sorts these rows through the read-only
 * Customer, ManualList and Name properties.
 */
namespace MRO.CORE {
    using System;
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_DataBasesParam {
        
        /// <summary>
        /// Written as validityIndicatorColor when the publication is expired; this takes precedence
        /// over the not-released color.
        /// </summary>
        public const string ExpirationIndicatorColor = "255000000";
        
        public const string NotReleaseIndicatorColor = "120120120";
        
        private string m_Model = "";

        public string Model { get => m_Model; }
        
        /// <summary>
        /// Written as the picture attribute of every visible row; nothing in this class assigns it
        /// another value.
        /// </summary>
        private string m_Picture = "btn_database.apx";
        
        private string m_Customer = "";
        
        private string m_ManualList = "";
        
        private string m_Manufacturer = "";
        
        private string m_Name = "";
        
        private string m_Engine = "";
        
        private string m_Revision = "";
        
        public bool BorderVisible;
        
        public int ID = -1;
        
        public string BorderColor = "045045045";
        
        private DATABASE m_AssociatedPublication;

        /// <summary>
        /// The setter is the only place that derives the display fields and m_Visible, so changing
        /// the publication re-derives the row instead of copying old values.
        /// </summary>
        public DATABASE AssociatedPublication {
            get => m_AssociatedPublication;
            set {
                m_AssociatedPublication = value;
                m_Visible = true;
                if ((m_AssociatedPublication != null)) {
                    m_SenderID = m_AssociatedPublication.ID;
                    m_Customer = m_AssociatedPublication.CustomerName.ToUpperInvariant();
                    // A manual list is built only for rows without a customer, and XMLWrite shows
                    // it in the customer attribute instead.
                    if ((m_Customer == "")) {
                        foreach (MRO_MANUAL modelManual in m_AssociatedPublication.MANUALS.Values) {
                            if ((m_ManualList != "")) {
                                m_ManualList = (m_ManualList + " / ");
                            }
                            m_ManualList = (m_ManualList + modelManual.Type);
                        }
                        if ((m_ManualList != "")) {
                            // Wraps the joined manual types in parentheses: types "AMM" and "IPC"
                            // give "(AMM / IPC)"; with no manuals the list stays empty.
                            m_ManualList = ((("(" 
                                        + m_ManualList) 
                                        + ")"));
                        }
                    }
                    m_Name = m_AssociatedPublication.Name;
                    m_Revision = m_AssociatedPublication.FormattedRevisionDate;
                    m_Manufacturer = m_AssociatedPublication.Manufacturer;
                    m_Engine = m_AssociatedPublication.Engine;
                    m_DbId = m_AssociatedPublication.ID;
                    m_Model = m_AssociatedPublication.Type;

                    // If reading either flag throws, the error is traced and the row is still
                    // built, with the expired flag cleared.
                    try {
                        m_isDbExpired = m_AssociatedPublication.isDbExpired;
                        m_isNotRelease = m_AssociatedPublication.isDbNotRelease;
                    }
                    catch (Exception ex) {
                        m_isDbExpired = false;
                        WTrace.ERROR("MRO.CORE::RS_DatabasesParams::Init()", ex.Message);
                    }
                }
                else {
                    // The portal row's sender id is offset from the row ID: ID 3 gives 100003, so
                    // ID must already be set before this setter runs.
                    m_SenderID = (100000 + ID);
                    m_Name = "DOCUMENTATION PORTAL";
                    m_Customer = "";
                    m_ManualList = "";
                    m_Manufacturer = "";
                    m_Revision = "";
                    m_Engine = "";
                    m_DbId = 100000;
                    m_Model = MRO_CONTEXT.DocPortalRoot;

                }
            }
        }
        
        private bool m_Visible;
        
        private int m_SenderID;
        
        /// <summary>
        /// Database expiration indicator
        /// </summary>
        private bool m_isDbExpired;
        
        /// <summary>
        /// Database no released indicator
        /// </summary>
        private bool m_isNotRelease;
        
        private int m_DbId;

        public string Customer { get => m_Customer; }

        public string ManualList { get => m_ManualList; }

        public string Name { get => m_Name; }
        /// <summary>
        /// ID is copied before AssociatedPublication because the setter reads ID when the
        /// publication is null; derived fields are rebuilt by the setter rather than copied.
        /// </summary>
        public ROW_DataBasesParam(ROW_DataBasesParam i_Source) {
            this.ID = i_Source.ID;
            this.AssociatedPublication = i_Source.AssociatedPublication;
            this.BorderVisible = i_Source.BorderVisible;
            this.BorderColor = i_Source.BorderColor;
        }
        
        /// <summary>
        /// With no publication the row becomes the documentation portal entry.
        /// </summary>
        public ROW_DataBasesParam(int i_Id, DATABASE i_Publication=null) {
            ID = i_Id;
            this.AssociatedPublication = i_Publication;
        }
        
        public void XMLWrite(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", this.ID.ToString());
            if (this.m_Visible) {
                i_Writer.WriteAttributeString("visible", "1");
                i_Writer.WriteAttributeString("picture", this.m_Picture);
                i_Writer.WriteAttributeString("senderid", this.m_SenderID.ToString());
                // Falls back to the bracketed manual list when the customer is empty.
                i_Writer.WriteAttributeString("customer", ((this.m_Customer != "") ? this.m_Customer : this.m_ManualList));
                i_Writer.WriteAttributeString("manufacturer", this.m_Manufacturer);
                i_Writer.WriteAttributeString("name", this.m_Name);
                i_Writer.WriteAttributeString("engine", this.m_Engine);
                i_Writer.WriteAttributeString("revision", this.m_Revision);
                i_Writer.WriteAttributeString("borderColor", this.BorderColor);
                i_Writer.WriteAttributeString("borderVisible", (this.BorderVisible ? "1" : "0"));
                
                // Checking Database expiration state
                // Display the expiration indicator
                if (m_isDbExpired) {
                    i_Writer.WriteAttributeString("validityIndicatorColor", ExpirationIndicatorColor);
                    i_Writer.WriteAttributeString("validityIndicatorVisible", "1");
                }
                else if (m_isNotRelease) {
                    i_Writer.WriteAttributeString("validityIndicatorColor", NotReleaseIndicatorColor);
                    i_Writer.WriteAttributeString("validityIndicatorVisible", "1");
                }
                else {
                    i_Writer.WriteAttributeString("validityIndicatorVisible", "0");
                }
                
                // Localised informatin message
                i_Writer.WriteAttributeString("PubRevDate", RessourcesManager.RM.GetString("PubRevDate"));
                i_Writer.WriteAttributeString("PubOperator", RessourcesManager.RM.GetString("PubOperator"));
                i_Writer.WriteAttributeString("PubManufacturer", RessourcesManager.RM.GetString("PubManufacturer"));
                i_Writer.WriteAttributeString("PubType", RessourcesManager.RM.GetString("PubType"));

            }
            else {
                i_Writer.WriteAttributeString("visible", "0");
                i_Writer.WriteAttributeString("borderVisible", "0");
                i_Writer.WriteAttributeString("validityIndicatorVisible", "0");
            }
            i_Writer.WriteEndElement();
        }
    }
}
