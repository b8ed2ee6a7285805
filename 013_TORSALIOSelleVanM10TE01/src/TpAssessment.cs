/*
 * Parses an exam XML string into a new TpAssessment holding the exam's name and ID and a list of
 * questions, each carrying a decoded source file. ExtractExamXML walks the elements in document
 * order, reads attributes of exam and question elements by lowercased name, and appends one
 * Question per question element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace TORSALIO.SelleVan.M10TE01
{
    public class TpAssessment
    {
        public string SubjectName = "";
        public string SubjectID = "";
        public List<Question> lsQuestions = new List<Question>();

        /// <summary>
        /// Builds and returns a separate instance, so the fields of the object it is called on stay
        /// unchanged.
        /// </summary>
        public TpAssessment ExtractExamXML(string sExamXML)
        {
            TpAssessment oAssessment = new TpAssessment();
            // Counts question elements, giving each a zero-based SourceIndex in document order:
            // the third question gets 2.
            int i = 0;
            XmlReader reader2 = XmlReader.Create(new System.IO.StringReader(sExamXML));

            while (reader2.Read())
            {
                if (reader2.NodeType == XmlNodeType.Element)
                {
                    // Names are lowercased, so "Exam" and "EXAM" both match; all other elements
                    // are skipped.
                    switch (reader2.Name.ToLower())
                    {
                        case "exam":
                            // If more than one exam element appears, the last one's attributes
                            // win.
                            for (int j = 0; j < reader2.AttributeCount; j++)
                            {
                                reader2.MoveToAttribute(j);
                                switch (reader2.Name.ToLower())
                                {
                                    case "examname":
                                        oAssessment.SubjectName = reader2.Value;
                                        break;
                                    case "examid":
                                        oAssessment.SubjectID = reader2.Value;
                                        break;
                                }
                            }
                            break;
                        case "question":
                            // Added before its attributes are read, so a question without
                            // attributes still appears, with empty strings.
                            oAssessment.lsQuestions.Add(new Question());
                            oAssessment.lsQuestions[oAssessment.lsQuestions.Count - 1].SourceIndex = i;

                            for (int j = 0; j < reader2.AttributeCount; j++)
                            {
                                reader2.MoveToAttribute(j);
                                switch (reader2.Name.ToLower())
                                {
                                    case "filename":
                                        oAssessment.lsQuestions[oAssessment.lsQuestions.Count - 1].SourceName = reader2.Value;
                                        break;
                                    case "filebase64":
                                        // Invalid base64 throws FormatException, which ends the
                                        // whole parse.
                                        oAssessment.lsQuestions[oAssessment.lsQuestions.Count - 1].SourceContent = Encoding.UTF8.GetString(Convert.FromBase64String(reader2.Value));
                                        break;
                                }
                            }
                            i++;
                            break;
                    }
                }
            }
            return oAssessment;
        }

        public class Question
        {
            public string SourceContent = "";
            public string SourceName = "";
            public int SourceIndex = 0;
        }
    }
}
