/*
 * Holds the current display type and display mode as static state, with setters that filter
 * special values. An UNKNOWN or CURRENT type, and an UNKNOWN mode, only raise flags and leave the
 * stored value unchanged, while a DEFAULT mode is stored as SPLITTED.
 */
using MRO.CORE;

namespace MRO.CORE
{
    public class DisplayManager
    {
        /// <summary>
        /// These flags are set only by the setters below and are readable only inside this class,
        /// through the private properties.
        /// </summary>
        private static bool m_isTypeUnknown;
        private static bool m_isCurrentRequested;
        private static bool m_isModeUnknown;
        private static DisplayTypesEnum m_DisplayType;
        private static DisplayModesEnum m_DisplayMode;

        private static bool isTypeUnknown
        {
            get
            {
                return m_isTypeUnknown;
            }
        }

        private static bool isCurrentRequested
        {
            get
            {
                return m_isCurrentRequested;
            }
        }

        private static bool isModeUnknown
        {
            get
            {
                return m_isModeUnknown;
            }
        }
        public static DisplayTypesEnum DisplayType
        {
            get
            {
                return m_DisplayType;
            }
            // Example: setting UD and then CURRENT leaves DisplayType returning UD with
            // isCurrentRequested true. Setting UNKNOWN likewise keeps UD and sets isTypeUnknown.
            // Any other value clears both flags and becomes the stored type.
            set
            {
                switch (value)
                {
                    case DisplayTypesEnum.UNKNOWN:
                        m_isTypeUnknown = true;
                        m_isCurrentRequested = false;
                        break;
                    case DisplayTypesEnum.CURRENT:
                        m_isTypeUnknown = false;
                        m_isCurrentRequested = true;
                        break;
                    default:
                        m_isTypeUnknown = false;
                        m_isCurrentRequested = false;
                        m_DisplayType = value;
                        break;
                }
            }
        }

        public static DisplayModesEnum DisplayMode
        {
            get
            {
                return m_DisplayMode;
            }
            // DEFAULT is stored as SPLITTED. UNKNOWN only raises its flag and keeps the previous
            // mode. Any other value clears the flag and is stored as given.
            set
            {
                switch (value)
                {
                    case DisplayModesEnum.UNKNOWN:
                        m_isModeUnknown = true;
                        break;
                    case DisplayModesEnum.DEFAULT:
                        m_isModeUnknown = false;
                        m_DisplayMode = DisplayModesEnum.SPLITTED; 
                        break;
                    default:
                        m_isModeUnknown = false;
                        m_DisplayMode = value;
                        break;
                }
            }
        }
    }
}
