using AddInFramework;

namespace SoltaTec.Common
{
    /// <summary>
    /// Result of a broker action. An untouched response (as ShowForm returns it) means done.
    /// </summary>
    internal class ActionResponse : IActionResponse
    {
        /// <summary>
        /// These defaults make a response from the parameterless constructor count as success, with
        /// empty Message and Params.
        /// </summary>
        private bool _success = true;
        private string _message = string.Empty;
        private string _params = string.Empty;

        #region Constructors
        public ActionResponse()
        {
        }

        /// <summary>
        /// Arguments are stored as given, so a null message or params stays null rather than
        /// becoming empty.
        /// </summary>
        public ActionResponse(bool success, string message, string @params)
        {
            _success = success;
            _message = message;
            _params = @params;
        }
        #endregion

        #region IActionResponse Members
        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Params has no setter and can only be set through the three-argument constructor.
        /// </summary>
        public string Params
        {
            get { return _params; }
        }
        #endregion
    }
}
