/*
 * Holds the question nodes of a help question tree.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Help
{
    public sealed class QuestionTree
    {
        public IEnumerable<Question> QuestionNodes { get; set; }
    }
}
