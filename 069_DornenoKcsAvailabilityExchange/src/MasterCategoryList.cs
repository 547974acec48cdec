using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using Microsoft.Exchange.WebServices.Data;

namespace Dorneno.Kcs.Availability.Exchange
{
    /// <summary>
    /// The list class.
    /// </summary>
    public sealed class MasterCategoryList : IEnumerable<Category>, IEnumerable
    {
        // index is Color, value is system Color
        private static readonly System.Drawing.Color[] CategoryColors =
        {
            System.Drawing.Color.FromArgb(255, 255, 255), // None (guess)
            System.Drawing.Color.FromArgb(228, 099, 106), // Red
            System.Drawing.Color.FromArgb(244, 148, 084), // Orange
            System.Drawing.Color.FromArgb(255, 202, 076), // Peach
            System.Drawing.Color.FromArgb(255, 254, 061), // Yellow
            System.Drawing.Color.FromArgb(131, 209, 122), // Green
            System.Drawing.Color.FromArgb(123, 210, 181), // Teal
            System.Drawing.Color.FromArgb(176, 193, 138), // Olive
            System.Drawing.Color.FromArgb(114, 155, 217), // Blue
            System.Drawing.Color.FromArgb(146, 120, 209), // Purple
            System.Drawing.Color.FromArgb(195, 130, 162), // Maroon
            System.Drawing.Color.FromArgb(196, 204, 221), // Steel
            System.Drawing.Color.FromArgb(075, 089, 120), // DarkSteel
            System.Drawing.Color.FromArgb(168, 168, 168), // Gray
            System.Drawing.Color.FromArgb(082, 082, 082), // DarkGray
            System.Drawing.Color.FromArgb(000, 000, 000), // Black
            System.Drawing.Color.FromArgb(171, 029, 036), // DarkRed
            System.Drawing.Color.FromArgb(177, 079, 013), // DarkOrange
            System.Drawing.Color.FromArgb(171, 123, 005), // DarkPeach
            System.Drawing.Color.FromArgb(153, 148, 000), // DarkYellow
            System.Drawing.Color.FromArgb(053, 121, 043), // DarkGreen
            System.Drawing.Color.FromArgb(046, 125, 100), // DarkTeal
            System.Drawing.Color.FromArgb(095, 108, 058), // DarkOlive
            System.Drawing.Color.FromArgb(042, 081, 145), // DarkBlue
            System.Drawing.Color.FromArgb(080, 050, 143), // DarkPurple
            System.Drawing.Color.FromArgb(130, 055, 095) // DarkMaroon
        };

        private readonly ExchangeService service;

        private readonly Mailbox mailbox;

        /// <summary>
        /// Gets categories.
        /// </summary>
        public Dictionary<string, Category> Categories
        {
            get
            {
                return this.categories;
            }
        }

        /// <summary>
        /// The categories.
        /// </summary>
        private Dictionary<string, Category> categories = new Dictionary<string, Category>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MasterCategoryList"/> class.
        /// </summary>
        /// <param name="service">
        /// The service.
        /// </param>
        /// <param name="mailbox">
        /// The mailbox.
        /// </param>
        public MasterCategoryList(ExchangeService service, Mailbox mailbox)
        {
            this.service = service;
            this.mailbox = mailbox;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MasterCategoryList"/> class.
        /// </summary>
        /// <param name="service">
        /// The service.
        /// </param>
        public MasterCategoryList(ExchangeService service) : this(service, null)
        {
        }

        /// <summary>
        /// The load.
        /// </summary>
        public void Load()
        {
            FolderId folder;
            if (this.mailbox != null)
            {
                // With a mailbox given, the root of that other mailbox is bound, which needs
                // delegate or impersonation access on the service account.
                folder = new FolderId(WellKnownFolderName.Root, this.mailbox);
            }
            else
            {
                // Without a mailbox, the root of the account the service authenticates as is used.
                folder = WellKnownFolderName.Root;
            }

            // Only the XML part is requested; the category list lives in the "CategoryList"
            // configuration item under the mailbox root.
            UserConfiguration uc = UserConfiguration.Bind(
                this.service,
                "CategoryList",
                folder,
                UserConfigurationProperties.XmlData);

            // load its content 
            uc.Load(UserConfigurationProperties.XmlData);

            // feed the raw XML to an XMLReader  
            XmlTextReader xr = new XmlTextReader(new MemoryStream(uc.XmlData));
            // DTD and external entity resolution stay off, so reading the attachment never fetches
            // anything over the network or from disk.
            xr.XmlResolver = null;

            this.categories.Clear();

            while (xr.Read())
            {
                // look for any element ...  
                if (xr.NodeType == XmlNodeType.Element)
                {
                    // ... with the name "category"  
                    if (xr.Name == "category" && xr.HasAttributes)
                    {
                        // each "Category" element has a "color" attribute  
                        // and a "name", or actual description, attribute  
                        int colorIndex;
                        try
                        {
                            // Exchange's MasterCategoryList enum starts at 0  
                            // but the Store's Color enum starts at -1  
                            colorIndex = Convert.ToInt32(xr.GetAttribute("color")) + 1;

                            // Any stored value outside -1..24 would index past the 26-entry table,
                            // so it falls back to entry 0 instead of throwing.
                            if (colorIndex < 0 || colorIndex >= CategoryColors.Length)
                            {
                                // Example: a stored color of 25 gives index 26, which is past the
                                // end, so it maps to 0.
                                colorIndex = 0;
                            }
                        }
                        catch
                        {
                            // A missing or non-numeric color attribute makes Convert throw; the
                            // category is still added with entry 0 rather than being skipped.
                            colorIndex = 0;
                        }

                        string key = xr.GetAttribute("name");

                        // A category without a name is skipped, and for a repeated name the
                        // first entry is kept; the list is cleared before each load.
                        if (key != null && !this.categories.ContainsKey(key))
                        {
                            this.categories.Add(
                                key, new Category(key, CategoryColors[colorIndex]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The try get category.
        /// </summary>
        /// <param name="categoryName">
        /// The category name.
        /// </param>
        /// <param name="category">
        /// The category.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool TryGetCategory(string categoryName, out Category category)
        {
            // Lookup is by exact name and case-sensitive, since the dictionary uses the default
            // comparer.
            return this.categories.TryGetValue(categoryName, out category);
        }

        /// <summary>
        /// The get enumerator.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerator{T}"/>.
        /// </returns>
        IEnumerator<Category> IEnumerable<Category>.GetEnumerator()
        {
            // Enumeration order follows the dictionary and is not guaranteed to match the order in
            // the stored XML.
            return this.categories.Values.GetEnumerator();
        }

        /// <summary>
        /// The get enumerator.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerator"/>.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.categories.Values.GetEnumerator();
        }
    }
}
