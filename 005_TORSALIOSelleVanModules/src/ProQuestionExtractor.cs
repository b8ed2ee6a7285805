/*
 * Reads an encrypted exam package from disk and rebuilds it as an ExamData object graph. The file
 * bytes are decrypted with the given password, decoded as UTF-8 text and parsed as XML with a
 * forward-only XmlReader. Only start tags are handled, and nesting is not tracked. Each child
 * element attaches to the most recently added question, category or step, so document order must
 * place every child after its parent. Stored files and images go into lists on the exam itself,
 * while open-file, open-image and HTML entries are attached to the current step.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using TORSALIO.Security;
using TORSALIO.Systems.QCreator.Professional;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ProQuestionExtractor
    {
        /// <summary>
        /// Returns null when the decrypted XML has no exam element. A second exam element creates a
        /// fresh ExamData, dropping everything gathered under the first.
        /// </summary>
        public static ExamData ExtractExamData(string FileName, string EncryptedPassword)
        {
            // The whole file is read, decrypted and decoded in one step, so the entire XML text is
            // held in memory before parsing begins.
            var strXMLEncodedBase64 = Encoding.UTF8.GetString(DataCryptor.Decrypt(File.ReadAllBytes(FileName), EncryptedPassword));

            ExamData objExam = null;
            XmlReader xmlExam = XmlReader.Create(new StringReader(strXMLEncodedBase64));
            // MoveToAttribute in the loops below leaves the reader positioned on an attribute, and
            // the next Read continues after the element that owns it.
            while (xmlExam.Read())
            {
                switch (xmlExam.NodeType)
                {
                    case XmlNodeType.Element:
                        // Element names are lowered before matching, so Exam, EXAM and exam are
                        // handled alike. The attribute switches lower names the same way. Unlisted
                        // elements fall to the default and are skipped along with their
                        // attributes.
                        switch (xmlExam.Name.ToLower())
                        {
                            case "exam":
                                // Attributes other than examname and examid are ignored.
                                objExam = new ExamData();
                                for (int i = 0; i < xmlExam.AttributeCount; i++)
                                {
                                    xmlExam.MoveToAttribute(i);
                                    switch (xmlExam.Name.ToLower())
                                    {
                                        case "examname":
                                            objExam.ExamName = xmlExam.Value;
                                            break;
                                        case "examid":
                                            objExam.ExamId = xmlExam.Value;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            case "question":
                                // Only question elements check that an exam element came first. A
                                // question seen before any exam throws here before anything is
                                // added.
                                if (objExam == null)
                                {
                                    throw new Exception("未初始化試題基本資訊");
                                }
                                for (int i = 0; i < xmlExam.AttributeCount; i++)
                                {
                                    xmlExam.MoveToAttribute(i);
                                    switch (xmlExam.Name.ToLower())
                                    {
                                        case "questionname":
                                            // A Question is added once per questionname attribute.
                                            // A question element without that attribute adds
                                            // nothing, so later categories attach to the previous
                                            // question.
                                            objExam.lsQuestion.Add(
                                                new Question()
                                                {
                                                    QuestionName = xmlExam.Value
                                                });
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                break;
                            case "category":
                                for (int i = 0; i < xmlExam.AttributeCount; i++)
                                {
                                    xmlExam.MoveToAttribute(i);
                                    switch (xmlExam.Name.ToLower())
                                    {
                                        case "categoryname":
                                            // Attaches to the last question in the list. For
                                            // example, after questions A and B have been read, a
                                            // category goes under B.
                                            objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Add(
                                                new Category()
                                                {
                                                    CategoryName = xmlExam.Value
                                                });
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                break;
                            case "step":
                                // The step is added before its attributes are read. The stepid and
                                // stepname cases index the last step of the last category of the
                                // last question, so they write to this new step.
                                objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Add(new Step());
                                for (int i = 0; i < xmlExam.AttributeCount; i++)
                                {
                                    xmlExam.MoveToAttribute(i);
                                    switch (xmlExam.Name.ToLower())
                                    {
                                        case "stepid":
                                            // Each value overwrites any earlier stepid on the same
                                            // step.
                                            objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].StepId = xmlExam.Value;
                                            break;
                                        case "stepname":
                                            objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].StepName = xmlExam.Value;
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                break;
                            case "storedfile":
                                // Stored files are collected on the exam, not on a step. The
                                // filebase64 text is kept exactly as read and is not decoded here.
                                var objStoredFile = new StepFile();
                                for (int i = 0; i < xmlExam.AttributeCount; i++)
                                {
                                    xmlExam.MoveToAttribute(i);
                                    switch (xmlExam.Name.ToLower())
                                    {
                                        case "filename":
                                            objStoredFile.FileName = xmlExam.Value;
                                            break;
                                        case "filebase64":
                                            objStoredFile.Base64Data = xmlExam.Value;
                                            break;
                                        case "filetype":
                                            objStoredFile.ExtName = xmlExam.Value;
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                // The StepFile is added even when none of the three attributes is
                                // present. In that case its fields keep their defaults.
                                objExam.lsAttachment.Add(objStoredFile);
                                break;
                            case "storedimage":
                                // Images follow the same attribute rules as stored files, but land
                                // in the exam's separate image list.
                                var objStoredImage = new StepFile();
                                for (int i = 0; i < xmlExam.AttributeCount; i++)
                                {
                                    xmlExam.MoveToAttribute(i);
                                    switch (xmlExam.Name.ToLower())
                                    {
                                        case "filename":
                                            objStoredImage.FileName = xmlExam.Value;
                                            break;
                                        case "filebase64":
                                            objStoredImage.Base64Data = xmlExam.Value;
                                            break;
                                        case "filetype":
                                            objStoredImage.ExtName = xmlExam.Value;
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                objExam.lsImages.Add(objStoredImage);
                                break;
                            case "openfile":
                                for (int i = 0; i < xmlExam.AttributeCount; i++)
                                {
                                    xmlExam.MoveToAttribute(i);
                                    switch (xmlExam.Name.ToLower())
                                    {
                                        case "filename":
                                            // Each filename attribute appends its value to the
                                            // current step's file name list. Other attribute names
                                            // are ignored.
                                            objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].lsFileName.Add(xmlExam.Value);
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                break;
                            case "openimage":
                                for (int i = 0; i < xmlExam.AttributeCount; i++)
                                {
                                    xmlExam.MoveToAttribute(i);
                                    // Every attribute of an openimage element is appended to the
                                    // current step's image list, whatever its name. An element
                                    // with two attributes therefore adds two entries.
                                    objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].lsImages.Add(xmlExam.Value);
                                }
                                break;
                            case "htmldesc":
                                for (int i = 0; i < xmlExam.AttributeCount; i++)
                                {
                                    xmlExam.MoveToAttribute(i);
                                    switch (xmlExam.Name.ToLower())
                                    {
                                        case "htmlbase64":
                                            // The attribute holds base64 text, which is decoded to
                                            // bytes and then read as UTF-8. A malformed value
                                            // makes Convert.FromBase64String throw a
                                            // FormatException, which ends the parse. A later
                                            // htmlbase64 for the same step replaces the earlier
                                            // HTML.
                                            objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory[objExam.lsQuestion[objExam.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1].HTMLDesc = Encoding.UTF8.GetString(Convert.FromBase64String(xmlExam.Value));
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Returns the exam built from the last exam element, with all the questions, steps and
            // attachments gathered after it.
            return objExam;
        }
    }
}
