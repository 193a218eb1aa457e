namespace Dradetix.Core.Dialogs
{
    /// <summary>
    /// Represents a dialog result.
    /// </summary>
    public class DialogResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DialogResult"/> with specific values.
        /// </summary>
        /// <param name="isCancel">Determine if the result is the result of the cancelation of the action.</param>
        /// <param name="data">The result of the action.</param>
		public DialogResult(bool isCancel, object data = null)
        {
            IsCancel = isCancel;
            Data = data;
        }

		/// <summary>
		/// With this constructor IsCancel is always false.
		/// </summary>
		public DialogResult(object data)
        {
            Data = data;
        }

        /// <summary>
        /// Gets wether or not the dialog is the result of the cancelation of the action.
        /// </summary>
		public bool IsCancel { get; }

        /// <summary>
        /// Gets the result of the action.
        /// </summary>
        public object Data { get; }

        /// <summary>
        /// Overriden.
        /// Return the values of all the properties.
        /// </summary>
        /// <returns>The values of all the properties.</returns>
        public override string ToString() =>
            $"IsCancel:{IsCancel} Data:{Data}";
    }
}
