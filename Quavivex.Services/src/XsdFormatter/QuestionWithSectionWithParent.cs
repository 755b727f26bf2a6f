/*
 * Holds one value to format: the mapper stack leading to it, its section with ancestors, its
 * validation regex and, for simple-value entries, the question.
 */
using System;
using System.Collections.Generic;
using Quavivex.DAO.EntitiesXml;

namespace Quavivex.Services.XsdFormatter
{
    public class QuestionWithSectionWithParent
    {
        public Question Question { get; set; }
        public Stack<Mapper> FullMapperPath { get; set; }
        public SectionWithParent SectionWithParent { get; set; }
        public String Regex { get; set; }
    }
}
