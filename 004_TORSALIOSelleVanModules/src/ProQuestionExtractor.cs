/*
 * Decrypts an exam file and rebuilds it as an ExamData tree by streaming through the decrypted XML
 * one element at a time. ExtractExamData reads the whole file, decrypts it with DataCryptor using
 * the given password, decodes the bytes as UTF-8, and visits elements in document order. Each
 * element kind either creates a new node or fills the most recently created one: questions go
 * under the exam, categories under the last question, steps under the last category, and
 * open-file, open-image and HTML entries under the last step. Stored files and images go into
 * exam-level lists. The result therefore depends on elements arriving in that nesting order.
 */
#region

using System;
using System.IO;
using System.Linq;
using System.Text;
using TORSALIO.Security;
using TORSALIO.Systems.QCreator.Professional;
using System.Xml;

#endregion

namespace TORSALIO.SelleVan.Modules
{
    internal partial class ProQuestionExtractor
    {
        /// <summary>
        /// 解密與解譯檔案，將檔案內容讀取出來
        /// </summary>
        /// <param name="FileName">檔案位置</param>
        /// <param name="EncryptedPassword">密碼</param>
        public static ExamData ExtractExamData(String FileName, String EncryptedPassword)
        {
            // The whole file is read into memory and decrypted in one call before any parsing
            // starts.
            String XmlContent = Encoding.UTF8.GetString(DataCryptor.Decrypt(File.ReadAllBytes(FileName), EncryptedPassword));
            // Stays null until an exam element is seen, so a document without one makes the method
            // return null.
            ExamData examData = null;

            var readerX = XmlReader.Create(new StringReader(XmlContent));
            while (readerX.Read())
            {
                // Only start tags are handled; end tags, text and whitespace are skipped, so
                // nesting is inferred purely from element order and never from closing tags.
                if (readerX.NodeType != XmlNodeType.Element) continue;
                // Element and attribute names are compared lower-cased, so "ExamName" and
                // "examname" land in the same case.
                switch (readerX.Name.ToLower())
                {
                    case "exam":
                        // A second exam element replaces the earlier ExamData, and the questions
                        // already read are dropped with it.
                        examData = new ExamData();
                        for (var i = 0; i < readerX.AttributeCount; i++)
                        {
                            readerX.MoveToAttribute(i);
                            switch (readerX.Name.ToLower())
                            {
                                case "examname":
                                    examData.ExamName = readerX.Value;
                                    break;
                                case "examid":
                                    examData.ExamId = readerX.Value;
                                    break;
                            }
                        }
                        // After MoveToAttribute the reader sits on an attribute; the next Read()
                        // moves on to the node after the owning element.
                        continue;
                    case "question":
                        // This is the one case that checks for a missing exam. The cases below
                        // assume their parent already exists, and Last() throws
                        // InvalidOperationException on an empty list.
                        if (examData == null) throw new Exception("未初始化試題基本資訊");
                        for (var i = 0; i < readerX.AttributeCount; i++)
                        {
                            readerX.MoveToAttribute(i);
                            switch (readerX.Name.ToLower())
                            {
                                case "questionname":
                                    // A question is only created when it carries a questionname
                                    // attribute. Without one, nothing is added and the following
                                    // categories attach to the previous question.
                                    examData.lsQuestion.Add(new Question {QuestionName = readerX.Value});
                                    break;
                            }
                        }
                        continue;
                    case "category":
                        for (var i = 0; i < readerX.AttributeCount; i++)
                        {
                            readerX.MoveToAttribute(i);
                            switch (readerX.Name.ToLower())
                            {
                                case "categoryname":
                                    // As with questions, a category without a categoryname
                                    // attribute adds nothing, so its steps join the previous
                                    // category.
                                    examData.lsQuestion.Last().lsCategory.Add(new Category { CategoryName = readerX.Value});
                                    break;
                            }
                        }
                        continue;
                    case "step":
                        // Unlike questions and categories, the step is added before its attributes
                        // are read. A step with no attributes still exists, with StepId and
                        // StepName left unset.
                        examData.lsQuestion.Last().lsCategory.Last().lsSteps.Add(new Step());
                        for (var i = 0; i < readerX.AttributeCount; i++)
                        {
                            readerX.MoveToAttribute(i);
                            switch (readerX.Name.ToLower())
                            {
                                case "stepid":
                                    examData.lsQuestion.Last().lsCategory.Last().lsSteps.Last().StepId = readerX.Value;
                                    break;
                                case "stepname":
                                    examData.lsQuestion.Last().lsCategory.Last().lsSteps.Last().StepName = readerX.Value;
                                    break;
                            }
                        }
                        continue;
                    case "storedfile":
                        // Stored files are exam-level attachments rather than belonging to a step;
                        // the filetype attribute is kept as ExtName.
                        var sf1 = new StepFile();
                        for (var i = 0; i < readerX.AttributeCount; i++)
                        {
                            readerX.MoveToAttribute(i);
                            switch (readerX.Name.ToLower())
                            {
                                case "filename":
                                    sf1.FileName = readerX.Value;
                                    break;
                                case "filebase64":
                                    sf1.Base64Data = readerX.Value;
                                    break;
                                case "filetype":
                                    sf1.ExtName = readerX.Value;
                                    break;
                            }
                        }
                        examData.lsAttachment.Add(sf1);
                        continue;
                    case "storedimage":
                        // Same attribute mapping as storedfile, but the result is added to the
                        // exam's image list.
                        var sf2 = new StepFile();
                        for (var i = 0; i < readerX.AttributeCount; i++)
                        {
                            readerX.MoveToAttribute(i);
                            switch (readerX.Name.ToLower())
                            {
                                case "filename":
                                    sf2.FileName = readerX.Value;
                                    break;
                                case "filebase64":
                                    sf2.Base64Data = readerX.Value;
                                    break;
                                case "filetype":
                                    sf2.ExtName = readerX.Value;
                                    break;
                            }
                        }
                        examData.lsImages.Add(sf2);
                        continue;
                    case "openfile":
                        for (var i = 0; i < readerX.AttributeCount; i++)
                        {
                            readerX.MoveToAttribute(i);
                            switch (readerX.Name.ToLower())
                            {
                                case "filename":
                                    // Steps refer to files by name only; each filename attribute
                                    // appends one name to the last step.
                                    examData.lsQuestion.Last().lsCategory.Last().lsSteps.Last().lsFileName.Add(
                                        readerX.Value);
                                    break;
                            }
                        }
                        continue;

                    case "openimage":
                        for (var i = 0; i < readerX.AttributeCount; i++)
                        {
                            readerX.MoveToAttribute(i);
                            // Every attribute value is added whatever its name, so an openimage
                            // element with two attributes adds two entries.
                            examData.lsQuestion.Last().lsCategory.Last().lsSteps.Last().lsImages.Add(readerX.Value);
                        }
                        continue;
                    case "htmldesc":
                        for (var i = 0; i < readerX.AttributeCount; i++)
                        {
                            readerX.MoveToAttribute(i);
                            switch (readerX.Name.ToLower())
                            {
                                case "htmlbase64":
                                    // The HTML is stored base64-encoded and decoded back to UTF-8
                                    // text. A later htmldesc in the same step overwrites it, and
                                    // invalid base64 throws FormatException.
                                    examData.lsQuestion.Last().lsCategory.Last().lsSteps.Last().HTMLDesc =
                                        Encoding.UTF8.GetString(Convert.FromBase64String(readerX.Value));
                                    break;
                            }
                        }
                        continue;
                 }
            }

            // Returns the last exam element's data, or null if the document had no exam element.
            return examData;
        }
    }
}
