/*
 * Describes one file by its names, key, size and path, with a selection flag kept in a private
 * field.
 */
namespace JoinNow.Entities
{
   public class JoinBlob
    {
        public string FileName { get; set; }
        public string Extension { get; set; } 
        public string ChangedName { get; set; }
        public string FileKey { get; set; }
        /// <summary>
        /// Starts true, so a new instance counts as selected until a caller sets Selected to false.
        /// </summary>
        private bool m_bSelected = true;        
        public bool Selected
        {
            get
            {
                return m_bSelected;
            }
            set
            {
                m_bSelected = value;
            }
        }        
        public int Size { get; set; }
        public string FilePath { get; set; }
    }
}
