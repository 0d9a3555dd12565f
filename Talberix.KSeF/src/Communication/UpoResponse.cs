/*
 * List of UPO pages; PagesCount treats a null array as zero pages, and PagesByIndex returns null
 * for any index outside 0 to count-1 instead of throwing.
 */
namespace Talberix.KSeF.Communication
{
    public class UpoResponse
    {
        public UpoPageResponse[] Pages { get; set; }

        public int PagesCount()
        {
            return this.Pages?.Length ?? 0;
        }

        public UpoPageResponse PagesByIndex(int index)
        {
            if (index >= 0 && index < this.PagesCount())
            {
                return this.Pages[index];
            }

            return null;
        }
    }
}
