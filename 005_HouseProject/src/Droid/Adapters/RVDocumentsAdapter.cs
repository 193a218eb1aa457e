/*
 * Fills the shared search-list row with one document per row. Dates are formatted with
 * AppDateToString and the reminder flag is turned into text.
 */
using System.Collections.Generic;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Droid.Views;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Document rows: issue date, expiry date, reminder; then the description.
    /// </summary>
    public class RVDocumentsAdapter : RVSearchListAdapter<DocumentDetailViewModel>
    {
        public RVDocumentsAdapter(IList<DocumentDetailViewModel> dataSource) : base(dataSource)
        {
        }

        protected override void Bind(ItemSearchView view, DocumentDetailViewModel item)
        {
            // TypeModule is set before the texts so the row gets the documents styling first.
            view.TypeModule = TypeModule.DocumentsList;
            view.TextFirstTop = item.IssueDate.AppDateToString();
            view.TextSecondTop = item.ExpirationDate.AppDateToString();
            view.TextThirdTop = item.Reminder.GetTextFromBool();
            // The unused first and third bottom cells are cleared explicitly, so a recycled row
            // never keeps a value from another list item.
            view.TextFirstBottom = "";
            view.TextSecondBottom = item.Description;
            view.TextThirdBottom = "";
        }
    }
}
