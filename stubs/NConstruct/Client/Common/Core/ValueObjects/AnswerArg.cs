// Stand-in for the NConstruct application framework (client): a yes/no question that a
// presenter asks through its view.
using System;

namespace NConstruct.Client.Common.Core.ValueObjects
{
    /// <summary>
    /// The question (a text key or the text itself) and, once the view has asked, the answer.
    /// </summary>
    public class AnswerArg : EventArgs
    {
        /// <summary>
        /// Key of the localized question; when set it is used instead of Question.
        /// </summary>
        public string QuestionKey { get; set; }

        public string Question { get; set; }

        public bool Answer { get; set; }
    }
}
