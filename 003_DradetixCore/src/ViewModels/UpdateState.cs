namespace Dradetix.Core.ViewModels
{
    /// <summary>
    /// The state of the update, can be initiliazing (Begin), Ended or In Error.
    /// </summary>
    public enum UpdateState
    {
        /// <summary>
        /// Update is beggining.
        /// </summary>
        Begin,

        /// <summary>
        /// Update is in error.
        /// </summary>
        Error,

        /// <summary>
        /// Update is ended.
        /// </summary>
        Ended,

        /// <summary>
        /// Update succeeded.
        /// </summary>
        Successfull,

        /// <summary>
        /// Other names of the states above, as the view models call them.
        /// </summary>
        Started = Begin,
        Loading = Begin,
        Waiting = Begin,
        Success = Successfull,
        Complete = Successfull,
        Updated = Successfull,
        Stable = Successfull,
        Update = Successfull,
        ThereIsUpdate = Successfull,
        EmptyData = Successfull
    }
}
