/*
 * Wraps one part of a blob item and maps its sequence, completeness flag, size and file name onto
 * columns of the item's data row. When the row is missing, the getters for sequence, flag and size
 * fall back to -1 or false, while the setters and PartFileName use the row without a check. Parent
 * finds the owning blob through the item's parent key in the expiring cache and keeps it in a
 * field.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    public class OGaltaNiaBlobPart : OGaltaNia, Dorneno.GaltaNia.IGaltaNiaBlobPart
    {

        /// <summary>
        /// Stays null until Parent resolves a blob; once it is set, it is returned without a
        /// further lookup.
        /// </summary>
        private IGaltaNiaBlob m_diParent = null;

        public OGaltaNiaBlobPart()
        {
        }

        /// <summary>
        /// Chains to the two-argument constructor with no application.
        /// </summary>
        public OGaltaNiaBlobPart(string sItemKey)
            : this(sItemKey, null)
        {
        }

        public OGaltaNiaBlobPart(string sItemKey, App app)
            : base(sItemKey, app)
        {
        }

        

        /// <summary>
        /// Hides the base method instead of overriding it, so a call through a base-typed reference
        /// runs the base DeleteItem directly. This version only forwards to it.
        /// </summary>
        public new virtual void DeleteItem()
        {
            base.DeleteItem();
        }

        /// <summary>
        /// Get PartSequence
        /// </summary>
        public int PartSequence
        {
            get
            {
                int iResult = -1;
                if (ItemDataRow != null)
                {
                    iResult = DornenoGlobal.ConvertNullToInt32(ItemDataRow["IT_SEQUENCE"]);
                }
                return iResult;
            }
            set
            {
                ItemDataRow["IT_SEQUENCE"] = value;
            }
        }

        /// <summary>
        /// Did the part load completely into the DORNENO-server temp-folder
        /// </summary>
        public bool Complete
        {
            get
            {
                bool bResult = false;
                if (ItemDataRow != null)
                {
                    bResult = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]);
                }
                return bResult;
            }
            set
            {
                // Stored as the string "1" or "0", which the getter reads back through
                // ConvertNullToBool.
                ItemDataRow["BOL1"] = (value == true) ? "1" : "0";
            }
        }

        /// <summary>
        /// Size of the part
        /// </summary>
        public int Size
        {
            get
            {
                int iResult = -1;
                if (ItemDataRow != null)
                {
                    iResult = DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]);
                }
                return iResult;
            }
            set
            {
                ItemDataRow["NUM1"] = value;
            }
        }

        /// <summary>
        /// Temporary filename of the part
        /// </summary>
        public string File
        {
            get
            {
                string sResult = string.Empty;
                // Gives the same value as PartFileName, but only when the row exists; otherwise it
                // returns an empty string.
                if (ItemDataRow != null)
                {
                    // Each part reports its own per-part name held in PartFileName.
                    sResult = this.PartFileName;
                }
                return sResult;
            }
        }

        /// <summary>
        /// Virtual filename
        /// </summary>
        public string PartFileName
        {
            get
            {
                return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
            }
            set
            {
                ItemDataRow["SUBJECT1"] = value;
            }
        }

        /// <summary>
        /// Iteminterface of the blob owning this part
        /// </summary>
        public IGaltaNiaBlob Parent
        {
            get
            {
                if (m_diParent == null)
                {
                    if (this.ParentItem.Length > 0)
                    {
                        // A failed lookup, or a result that is not a blob, leaves the field null,
                        // so the next access tries again.
                        m_diParent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(this.ParentItem, this.Application, "BLOB") as IGaltaNiaBlob;
                    }
                }
                return m_diParent;
            }
        }


    }
}
