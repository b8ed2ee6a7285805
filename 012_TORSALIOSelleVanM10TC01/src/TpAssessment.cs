/*
 * Parses an exam XML string into a TpAssessment that holds the subject name and ID and an ordered
 * list of questions. ExtractExamXML reads the XML forward-only. It takes the name and ID from the
 * attributes of "exam" elements and adds one Question per "question" element, filled from that
 * element's filename and Base64 content attributes. Element and attribute names are matched
 * case-insensitively through ToLower.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace TORSALIO.SelleVan.M10TC01
{
    public class TpAssessment
    {
        public string SubjectName = "";
        public string SubjectID = "";
        /// <summary>
        /// Holds questions in document order, and each question's SourceIndex equals its position
        /// in this list.
        /// </summary>
        public List<Question> lsQuestions = new List<Question>();

        public class Question
        {
            public string SourceContent = "";
            public string SourceName = "";
            public int SourceIndex = 0;
        }

        /// <summary>
        /// Builds and returns a new TpAssessment and leaves the instance it is called on unchanged.
        /// Malformed XML makes XmlReader throw, which aborts the parse.
        /// </summary>
        public TpAssessment ExtractExamXML(String sExamXML)
        {
            TpAssessment assessment = new TpAssessment();
            // Counts question elements. It is incremented once for each added Question, so the
            // third question gets SourceIndex 2.
            int index = 0;
            XmlReader reader = XmlReader.Create(new System.IO.StringReader(sExamXML));

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToLower())
                        {
                            case "exam":
                                // Attributes other than examname and examid are ignored. If the
                                // XML has several exam elements, the later one's values overwrite
                                // the earlier ones.
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "examname":
                                            assessment.SubjectName = reader.Value;
                                            break;
                                        case "examid":
                                            assessment.SubjectID = reader.Value;
                                            break;
                                    }
                                }
                                break;
                            case "question":
                                // The Question is added before its attributes are read, so a
                                // question element with no filename or filebase64 keeps empty
                                // strings.
                                assessment.lsQuestions.Add(new Question());
                                assessment.lsQuestions[assessment.lsQuestions.Count - 1].SourceIndex = index;
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "filename":
                                            assessment.lsQuestions[assessment.lsQuestions.Count - 1].SourceName = reader.Value; 
                                            break;
                                        case "filebase64":
                                            // Stores decoded text, so "aGk=" becomes "hi". Invalid
                                            // Base64 makes Convert throw FormatException and ends
                                            // the whole parse.
                                            assessment.lsQuestions[assessment.lsQuestions.Count - 1].SourceContent = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(reader.Value));
                                            break;
                                    }
                                }
                                index++;
                                break;
                        }
                        break;
                }
            }
            return assessment;
        }
    }
}
