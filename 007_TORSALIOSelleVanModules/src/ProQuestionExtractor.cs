/*
 * Decrypts an exam package file and builds an ExamData object from the XML inside it. The file
 * bytes are decrypted with the supplied password through DataCryptor, decoded as UTF-8 and read
 * forward-only with XmlReader. Only element start tags are acted on, each chosen by its
 * lower-cased name. Elements fill a hierarchy of questions, categories and steps, and each
 * attaches to the most recently added item at the level above. The XML must therefore list the
 * exam first, then questions, categories, steps and their contents in that order. Stored files and
 * stored images belong to the exam itself rather than to a step.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using TORSALIO.Security;
using TORSALIO.Systems.QCreator.Professional;

namespace TORSALIO.SelleVan.Modules
{
    internal class ProQuestionExtractor
    {
        /// <summary>
        /// Element and attribute names are lowered before comparison, so matching ignores case.
        /// </summary>
        public static ExamData ExtractExamData(string FileName, string EncryptedPassword)
        {
            string DecryptedXmlData = Encoding.UTF8.GetString(DataCryptor.Decrypt(File.ReadAllBytes(FileName), EncryptedPassword));

            string xmlString = DecryptedXmlData;
            ExamData edExam = null;
            // The reader works over the decrypted string, so nothing after the initial file read
            // touches the disk.
            XmlReader reader = XmlReader.Create(new StringReader(xmlString));
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element.
                        // Elements whose names are not listed are ignored.
                        switch (reader.Name.ToLower())
                        {
                            case "exam":
                                // A second exam element replaces edExam, so everything read before
                                // it is left out of the returned object.
                                edExam = new ExamData();
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "examname":
                                            {
                                                edExam.ExamName = reader.Value;
                                                break;
                                            }
                                        case "examid":
                                            {
                                                edExam.ExamId = reader.Value;
                                                break;
                                            }
                                    }
                                }
                                break;

                            case "question":
                                {
                                    // Only question checks for a prior exam; the other element
                                    // cases need edExam and their parent items to exist already.
                                    if (edExam == null) throw new Exception("未初始化試題基本資訊");

                                    for (int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        reader.MoveToAttribute(i);
                                        switch (reader.Name.ToLower())
                                        {
                                            case "questionname":
                                                {
                                                    // A question is added only when the element carries
                                                    // questionname. An element without it adds nothing,
                                                    // and later categories go to the previous question.
                                                    edExam.lsQuestion.Add(new Question
                                                    {
                                                        QuestionName = reader.Value
                                                    });
                                                    break;
                                                }
                                        }
                                    }
                                    break;
                                }
                            case "category":
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "categoryname":
                                            {
                                                // Each categoryname adds a new category to the last
                                                // question.
                                                edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Add(new Category
                                                {
                                                    CategoryName = reader.Value
                                                });
                                                break;
                                            }
                                            case "maindesc":
                                            {
                                                // maindesc is written to the last category, so it
                                                // lands on this element's category only when
                                                // categoryname comes earlier among the attributes.
                                                // The text is stored still Base64-encoded.
                                                edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].Base64MainDesc = reader.Value;
                                                break;
                                            }
                                    }
                                }
                                break;
                            case "step":
                                {
                                    // The step is added before its attributes are read, so stepid
                                    // and stepname reach it whatever their order.
                                    edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Add(new Step());
                                    for (int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        reader.MoveToAttribute(i);
                                        switch (reader.Name.ToLower())
                                        {
                                            case "stepid":
                                                {
                                                    edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].StepId = reader.Value;
                                                    break;
                                                }
                                            case "stepname":
                                                {
                                                    edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].StepName = reader.Value;
                                                    break;
                                                }
                                        }
                                    }
                                    break;
                                }
                            case "storedfile":
                                {
                                    // The Base64 data is kept encoded, and the StepFile goes to
                                    // the exam-level attachment list rather than to a step.
                                    StepFile stFile = new StepFile();
                                    for (int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        reader.MoveToAttribute(i);
                                        switch (reader.Name.ToLower())
                                        {
                                            case "filename":
                                                {
                                                    stFile.FileName = reader.Value;
                                                    break;
                                                }
                                            case "filebase64":
                                                {
                                                    stFile.Base64Data = reader.Value;
                                                    break;
                                                }
                                            case "filetype":
                                                {
                                                    stFile.ExtName = reader.Value;
                                                    break;
                                                }
                                        }
                                    }
                                    // Added even when the element has no attributes, which leaves
                                    // an empty StepFile in the list.
                                    edExam.lsAttachment.Add(stFile);
                                    break;
                                }
                            case "storedimage":
                            {
                                StepFile stFile = new StepFile();
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "filename":
                                            {
                                                stFile.FileName = reader.Value;
                                                break;
                                            }
                                        case "filebase64":
                                            {
                                                stFile.Base64Data = reader.Value;
                                                break;
                                            }
                                        case "filetype":
                                            {
                                                stFile.ExtName = reader.Value;
                                                break;
                                            }
                                    }
                                }
                                // Same shape as storedfile, but the result goes to the exam-level
                                // image list.
                                edExam.lsImages.Add(stFile);
                                break;
                            }
                            case "openfile":
                            {
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "filename":
                                            {
                                                // Each filename is appended to the last step of the
                                                // last category of the last question.
                                                edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].lsFileName.Add(reader.Value);
                                                break;
                                            }
                                    }
                                }
                                break;
                            }
                            case "openimage":
                            {
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    // Every attribute is appended whatever its name, so an
                                    // openimage with two attributes adds two entries.
                                    edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].lsImages.Add(reader.Value);
                                }
                                break;
                            }
                            case "htmldesc":
                            {
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "htmlbase64":
                                            {
                                                // Unlike the other Base64 values, htmlbase64 is
                                                // decoded here into UTF-8 text; malformed Base64
                                                // makes Convert.FromBase64String throw.
                                                edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].HTMLDesc = Encoding.UTF8.GetString(Convert.FromBase64String(reader.Value));
                                                break;
                                            }
                                    }
                                }
                                break;
                            }
                            case "materialfile":
                            {
                                StepFile stFile = new StepFile();
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "filename":
                                            {
                                                stFile.FileName = reader.Value;
                                                break;
                                            }
                                        case "filebase64":
                                            {
                                                stFile.Base64Data = reader.Value;
                                                break;
                                            }
                                        case "filetype":
                                            {
                                                stFile.ExtName = reader.Value;
                                                break;
                                            }
                                    }
                                }
                                // Unlike storedfile and storedimage, a materialfile without
                                // attributes adds nothing.
                                if (reader.AttributeCount > 0)
                                    edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory[edExam.lsQuestion[edExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].lsAttachmentMaterial.Add(stFile);
                                break;
                            }
                        }
                        // Text, end tags and every other node type pass without action.
                        break;
                }


            }
            // Null when no exam element was read.
            return edExam;
        }
    }
}
