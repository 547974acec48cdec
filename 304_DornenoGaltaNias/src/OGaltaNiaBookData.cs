/*
 * Models a book data item that can be tied to a metadata container. Creating the item links it to
 * the container under the CONTBOOKDATA relation. When no container has been assigned, it is found
 * again through that same relation. Callers can assign the container before NewItem so that the
 * link is made.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Diagnostics;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// OGaltaNiaBookData: Page, pagina
    /// </summary>
    internal class OGaltaNiaBookData : OGaltaNia, IGaltaNiaBookData
    {
        #region constructors

        public OGaltaNiaBookData()
        {
        }

        public OGaltaNiaBookData(string sItemKey)
              : this(sItemKey, null)
        {
        }

        public OGaltaNiaBookData(string sItemKey, Dorneno.DornenoApp.App app)
              : base(sItemKey, app)
        {
        }

        #endregion constructors

        #region overrides

        /// <summary>
        /// Returns true only when the base item was created. The container link is made afterwards,
        /// and an exception at that stage is traced and returns false.
        /// </summary>
        public override bool NewItem(string sParentKey, string sItemType)
        {
            bool bRetVal = false;
            try
            {
                // The result of base.NewItem is checked, so this method returns false when
                // the base item was not created.
                if (!base.NewItem(sParentKey, sItemType))
                {
                    return bRetVal;
                }

                // if MetaContainerPar is added as parameter create this relation, so that if the container is removed this will be removed as well.
                if (this.MetaDataContainerItem != null)
                {
                    this.LinkItemByKey(this.MetaDataContainerItem.ItemKey, "CONTBOOKDATA", true);
                }
                bRetVal = true;
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return bRetVal;
        }

        #endregion overrides

        #region public properties

        private IGaltaNiaContainer m_dicBookContainer = null;

        public IGaltaNiaContainer MetaDataContainerItem
        {
            get
            {
                try
                {
                    // Looked up only while the field is null. An empty parent key leaves it null,
                    // so the next read queries again.
                    if (m_dicBookContainer == null)
                    {
                        string sMetaDataContainerKey = this.Application.Item.GetRelParentKey(this.ItemKey, "CONTAINER", "CONTBOOKDATA");
                        if (sMetaDataContainerKey.Length > 0)
                        {
                            this.m_dicBookContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMetaDataContainerKey, this.Application, ItemTypes.Container) as IGaltaNiaContainer;
                        }
                    }
                }
                catch (Exception exp)
                {
                    Trace.WriteLine(exp);
                }
                return this.m_dicBookContainer;
            }
            set
            {
                m_dicBookContainer = value;
            }
        }

        #endregion public properties
    }
}
