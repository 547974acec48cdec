// The JoinNow add-in's start page (011) lets the classifier choose where a mail goes: the best predicted book (the
// field "BOOKKEY", else "BOOK": a book's key) that is a live book becomes the next step, a new item of the type the
// book holds. The field names are a guess: no file gives the classifier's fields.
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using JoinNow.Entities;

namespace Dorneno.TorraDex
{
	public partial class MailClassificationResponseProcessor
	{
		/// <summary>The step to a new item in the predicted book; null when the classifier names no live book.</summary>
		public JoinNowStepChangedArgs GetNextStepFromMailResponse(MailClassificationService service)
		{
			foreach (string sBookKey in m_Response.GetPredictedValues("BOOKKEY").Concat(m_Response.GetPredictedValues("BOOK")))
			{
				System.Data.DataTable dt = m_App.ParamQuery("ITEM", "SELECT ITEMTYPE_KEY2 FROM ITEM WHERE ITEM_KEY = {0} AND ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL", sBookKey);
				if (dt.Rows.Count == 0)
					continue;
				return new JoinNowStepChangedArgs
				{
					BookKey = sBookKey,
					ItemType = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["ITEMTYPE_KEY2"]),
					PreviousStep = JoinNowStep.BookList,
					NewStep = JoinNowStep.NewItem
				};
			}
			return null;
		}
	}
}
