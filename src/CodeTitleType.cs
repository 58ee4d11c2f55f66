/*
 * Holds a code, a title and a column type as three read-write strings, all set together by the
 * constructor.
 */
namespace MelvaZo
{
    class CodeTitleType
    {
        private string _code;

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _colType;

        public string ColType
        {
            get { return _colType; }
            set { _colType = value; }
        }

        /// <summary>
        /// The parameters share the fields' names, so this.Code must be used to reach the property;
        /// a bare _code here means the parameter.
        /// </summary>
        public CodeTitleType(string _code, string _title, string _colType)
        {
            this.Code = _code;
            this.Title = _title;
            this.ColType = _colType;
        }
    }
}
