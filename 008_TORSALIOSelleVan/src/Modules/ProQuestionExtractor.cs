/*
 * Decrypts an exam file and rebuilds an ExamData tree from the resulting XML in one forward pass.
 * ExtractExamData reads the XML element by element with an XmlReader and never tracks nesting.
 * Each element is attached to the most recently added exam, question, category or step, so
 * document order alone decides the structure. Exam, question and category elements open new
 * levels, and step elements go under the newest category. File, image and description elements
 * fill either the newest step or the exam-level attachment and image lists. Element and attribute
 * names are compared in lower case, while values are kept exactly as read.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using TORSALIO.Security;
using TORSALIO.Systems.QCreator.Professional;
using System.Security.Cryptography;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Stateless helper whose one static method keeps all parsing state in locals.
    /// </summary>
    public class ProQuestionExtractor
    {
        /// <summary>
        /// Returns the ExamData built from FileName, or null when the decrypted XML has no exam
        /// element. Example: exam, question Q1, category C1, step S1, step S2, category C2, step S3
        /// gives Q1 with C1 holding S1 and S2, and C2 holding S3, because each step goes to
        /// whichever category was added last.
        /// </summary>
        public static TORSALIO.Systems.QCreator.Professional.ExamData ExtractExamData(string FileName, string EncryptedPassword)
        {


            // 1.) decrypted data
            string xml = Encoding.UTF8.GetString(DataCryptor.Decrypt(File.ReadAllBytes(FileName), EncryptedPassword));
            // Stays null until an exam element is read, and is also the value the method returns.
            ExamData el = null;

            // 2.) xml reader
            XmlReader reader = XmlReader.Create(new StringReader(xml));

            // Only element start nodes are handled; end tags, text and other node kinds fall
            // through, so closing tags play no part in building the nesting.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Element names are lowered, so Exam and EXAM take the same case; unknown
                        // elements are skipped.
                        switch (reader.Name.ToLower())
                        {
                            case "exam":
                                // A second exam element replaces el with a fresh object, so only
                                // content read after the last exam element reaches the result.
                                el = new ExamData();
                                // MoveToAttribute leaves the reader on an attribute, and the next
                                // Read moves on to the node after the element, so the loops need
                                // no MoveToElement.
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    // Attribute names are lowered too; unrecognised attributes are
                                    // ignored.
                                    switch (reader.Name.ToLower())
                                    {
                                        case "examname": el.ExamName = reader.Value; break;
                                        case "examid": el.ExamId = reader.Value; break;
                                    }
                                }
                                break;
                            case "question":
                                // Questions need an exam object to attach to, so a question before
                                // any exam element stops parsing with an exception.
                                if (el == null)
                                {
                                    throw new Exception("未初始化試題基本資訊");
                                }
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        // A question is added only when it carries a questionname
                                        // attribute; without one, later categories attach to the
                                        // previous question.
                                        case "questionname":
                                            el.lsQuestion.Add(new TORSALIO.Systems.QCreator.Professional.Question()
                                            {
                                                QuestionName = reader.Value
                                            });
                                            break;
                                    }
                                }
                                break;
                            // Precondition: a question has already been added, since the category
                            // goes to the last entry of lsQuestion.
                            case "category":
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "categoryname":
                                            el.lsQuestion[el.lsQuestion.Count - 1]
                                                .lsCategory.Add(
                                                new TORSALIO.Systems.QCreator.Professional.Category()
                                                {
                                                    CategoryName = reader.Value
                                                }
                                                );
                                            break;
                                        // Writes to the newest category, so the description lands
                                        // on this element's category only if categoryname comes
                                        // before maindesc among its attributes. The text is stored
                                        // still Base64-encoded.
                                        case "maindesc":
                                            el.lsQuestion[el.lsQuestion.Count - 1]
                                             .lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1]
                                             .Base64MainDesc = reader.Value;
                                            break;
                                    }
                                }
                                break;
                            // The step is added before its attributes are read, so stepid and
                            // stepname can appear in either order and both fill this new step. It
                            // goes to the last category of the last question.
                            case "step":
                                el.lsQuestion[el.lsQuestion.Count - 1].
                                   lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].
                                   lsSteps.Add(
                                   new TORSALIO.Systems.QCreator.Professional.Step()
                                   );
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "stepid":
                                            el.lsQuestion[el.lsQuestion.Count - 1].
                                               lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].
                                               lsSteps[el.lsQuestion[el.lsQuestion.Count - 1].
                                            lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1]
                                            .StepId = reader.Value;
                                            break;
                                        case "stepname":
                                            el.lsQuestion[el.lsQuestion.Count - 1].
                                               lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].
                                               lsSteps[el.lsQuestion[el.lsQuestion.Count - 1].
                                            lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1]
                                             .StepName = reader.Value;
                                            break;
                                    }
                                }
                                break;
                            case "storedfile":
                                // Stored files belong to the exam as a whole, in lsAttachment, not
                                // to a step; their data stays Base64 text.
                                TORSALIO.Systems.QCreator.Professional.StepFile sf = new StepFile();
                                // filename, filebase64 and filetype map to FileName, Base64Data
                                // and ExtName; other attributes are ignored.
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "filename":
                                            sf.FileName = reader.Value;
                                            break;
                                        case "filebase64":
                                            sf.Base64Data = reader.Value;
                                            break;
                                        case "filetype":
                                            sf.ExtName = reader.Value;
                                            break;
                                    }
                                }
                                el.lsAttachment.Add(sf);
                                break;
                            // Same attribute handling as storedfile, but the entry goes to the
                            // exam-level lsImages list.
                            case "storedimage":
                                StepFile sf1 = new StepFile();
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "filename":
                                            sf1.FileName = reader.Value;
                                            break;
                                        case "filebase64":
                                            sf1.Base64Data = reader.Value;
                                            break;
                                        case "filetype":
                                            sf1.ExtName = reader.Value;
                                            break;
                                    }
                                }
                                el.lsImages.Add(sf1);
                                break;
                            // Each filename attribute adds one name to the newest step's
                            // lsFileName list.
                            case "openfile":
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "filename":
                                            el.lsQuestion[el.lsQuestion.Count - 1].
                               lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].
                               lsSteps[el.lsQuestion[el.lsQuestion.Count - 1].
                            lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1]
                            .lsFileName.Add(reader.Value);
                                            break;
                                    }

                                }
                                break;
                            // Unlike the other elements, every attribute value here is added to
                            // the newest step's lsImages, whatever the attribute is called.
                            case "openimage":
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);

                                    el.lsQuestion[el.lsQuestion.Count - 1].
                                 lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].
                                 lsSteps[el.lsQuestion[el.lsQuestion.Count - 1].
                              lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1]
                              .lsImages.Add(reader.Value);

                                }
                                break;
                            // Decodes htmlbase64 into UTF-8 text before storing it in HTMLDesc; a
                            // value that is not valid Base64 makes Convert.FromBase64String throw
                            // a FormatException.
                            case "htmldesc":
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "htmlbase64":
                                            el.lsQuestion[el.lsQuestion.Count - 1].
                                         lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].
                                         lsSteps[el.lsQuestion[el.lsQuestion.Count - 1].
                                      lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1]
                                      .HTMLDesc = Encoding.UTF8.GetString(Convert.FromBase64String(reader.Value));
                                            break;
                                    }
                                }
                                break;
                            case "materialfile":
                                StepFile sf2 = new StepFile();
                                for (int i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    switch (reader.Name.ToLower())
                                    {
                                        case "filename":
                                            sf2.FileName = reader.Value;
                                            break;
                                        case "filebase64":
                                            sf2.Base64Data = reader.Value;
                                            break;
                                        case "filetype":
                                            sf2.ExtName = reader.Value;
                                            break;
                                    }
                                }

                                // An element with no attributes adds nothing. One with any
                                // attributes, even only unrecognised ones, adds a StepFile to the
                                // newest step's material list.
                                if (reader.AttributeCount > 0)
                                    el.lsQuestion[el.lsQuestion.Count - 1].
                                     lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].
                                     lsSteps[el.lsQuestion[el.lsQuestion.Count - 1].
                                  lsCategory[el.lsQuestion[el.lsQuestion.Count - 1].lsCategory.Count - 1].lsSteps.Count - 1]
                                  .lsAttachmentMaterial.Add(sf2);
                                break;
                        }
                        break;
                }
            }

            // 3.) return

            return el;
        }
    }
}
