/*
 * Loads an encrypted exam file into an ExamData tree, and defines ResultInfo, a holder for a
 * grading message, a score and a location. ExtractExamData decrypts the whole file with the given
 * password, decodes it as UTF-8 and reads the XML element by element. Each element is matched by
 * lower-cased name, and its attributes fill a new object or the most recently added question,
 * category or step. Elements must therefore appear after the parents they belong to, and the
 * ExamData returned comes from the last exam element, or is null if there is none.
 */
using System;
using System.Text;
using TORSALIO.Systems.QCreator.Professional;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// All fields are public and can be set directly; the constructors only fill them.
    /// </summary>
    public class ResultInfo{
        /// <summary>
        /// 批改錯誤的訊息
        /// </summary>
        public string ErrMsg = "";
        /// <summary>
        /// 分數
        /// </summary>
        public int TotalScores = 0;
        /// <summary>
        /// 主題之間的結果訊息分割
        /// </summary>
        public string location = "";

        public ResultInfo()
        {

        }

        public ResultInfo(string ErrMsg, int TotalScores, string location)
        {
            this.ErrMsg = ErrMsg;
            this.TotalScores = TotalScores;
            this.location = location; 
        }

        /// <summary>
        /// Leaves location empty.
        /// </summary>
        public ResultInfo(string ErrMsg, int TotalScores) : this(ErrMsg, TotalScores, "")
        {
        }

        /// <summary>
        /// A message-only result gets a score of -10 and an empty location.
        /// </summary>
        public ResultInfo(string ErrMsg) : this(ErrMsg, -10, "")
        {
        }

        /// <summary>
        /// 錯誤位置(同 location，例如 table=1_列_欄)
        /// </summary>
        public string desc
        {
            // desc and location are one value: setting either changes what both return.
            get { return location; }
            set { location = value; }
        }
    }

    public class ProQuestionExtractor
    {
      

       

        public static ExamData ExtractExamData(string FileName, string EncryptedPassword)
        {
            // The whole file is read and decrypted in one piece, and the text is then parsed from
            // memory.
            byte[] examEncryptedData = File.ReadAllBytes(FileName);
            string ExamText = System.Text.Encoding.UTF8.GetString(Security.DataCryptor.Decrypt(examEncryptedData, EncryptedPassword));

            ExamData exam = null;
            XmlReader reader = XmlReader.Create(new StringReader(ExamText));
            // Only element nodes are handled; attributes are read by moving the reader onto them,
            // and the next Read continues after the element.
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                // Element and attribute names are compared in lower case, so they match whatever
                // their case in the file.
                switch (reader.Name.ToLower())
                {
                    case "exam":
                        //試題基本資訊
                        exam = new ExamData();
                        // A later exam element replaces exam with a fresh ExamData, dropping
                        // everything read before it.
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            switch (reader.Name.ToLower())
                            {
                                case "examname":
                                    exam.ExamName = reader.Value;
                                    break;
                                case "examid":
                                    exam.ExamId = reader.Value;
                                    break;
                            }
                        }
                        break;
                    case "question":
                        // Only this case reports a missing exam element with its own message; the
                        // cases below index into exam and its lists directly.
                        if (exam == null)
                        {
                            throw new Exception("未初始化試題基本資訊");
                        }
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            // Each questionname attribute adds one Question; a question element
                            // without it adds nothing, so what follows attaches to the previous
                            // question.
                            if (reader.Name.ToLower() == "questionname")
                            {
                                Question question = new Question();
                                question.QuestionName = reader.Value;
                                exam.lsQuestion.Add(question);
                            }
                        }
                        break;
                    case "category":
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            // Attributes are handled in document order: categoryname adds a
                            // category, and maindesc goes to the last category in the list, which
                            // is the previous one if maindesc comes first.
                            var lsCategory = exam.lsQuestion[exam.lsQuestion.Count - 1].lsCategory;
                            switch (reader.Name.ToLower())
                            {
                                case "categoryname":
                                    Category category = new Category();
                                    category.CategoryName = reader.Value;
                                    lsCategory.Add(category);
                                    break;
                                case "maindesc":
                                    // The main description is kept as Base64 text, unlike
                                    // htmlbase64 below, which is decoded.
                                    lsCategory[lsCategory.Count - 1].Base64MainDesc = reader.Value;
                                    break;
                            }
                        }
                        break;
                    case "step":
                        {
                            var lsCategory = exam.lsQuestion[exam.lsQuestion.Count - 1].lsCategory;
                            // The step is added to the last category before its attributes are
                            // read, so a step element with no attributes still adds an empty step.
                            Step step = new Step();
                            lsCategory[lsCategory.Count - 1].lsSteps.Add(step);
                            for (int i = 0; i < reader.AttributeCount; i++)
                            {
                                reader.MoveToAttribute(i);
                                switch (reader.Name.ToLower())
                                {
                                    case "stepid":
                                        step.StepId = reader.Value;
                                        break;
                                    case "stepname":
                                        step.StepName = reader.Value;
                                        break;
                                }
                            }
                        }
                        break;
                    case "storedfile":
                        // Stored files and images belong to the exam as a whole, and one is added
                        // for every such element even if it has none of the three attributes.
                        StepFile storedFile = new StepFile();
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            switch (reader.Name.ToLower())
                            {
                                case "filename":
                                    storedFile.FileName = reader.Value;
                                    break;
                                case "filebase64":
                                    storedFile.Base64Data = reader.Value;
                                    break;
                                case "filetype":
                                    storedFile.ExtName = reader.Value;
                                    break;
                            }
                        }
                        exam.lsAttachment.Add(storedFile);
                        break;
                    case "storedimage":
                        StepFile storedImage = new StepFile();
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            switch (reader.Name.ToLower())
                            {
                                case "filename":
                                    storedImage.FileName = reader.Value;
                                    break;
                                case "filebase64":
                                    storedImage.Base64Data = reader.Value;
                                    break;
                                case "filetype":
                                    storedImage.ExtName = reader.Value;
                                    break;
                            }
                        }
                        exam.lsImages.Add(storedImage);
                        break;
                    case "openfile":
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            // Each filename attribute adds one name to the last step's file list.
                            if (reader.Name.ToLower() == "filename")
                            {
                                var lsCategory = exam.lsQuestion[exam.lsQuestion.Count - 1].lsCategory;
                                var lsSteps = lsCategory[lsCategory.Count - 1].lsSteps;
                                lsSteps[lsSteps.Count - 1].lsFileName.Add(reader.Value);
                            }
                        }
                        break;
                    case "openimage":
                        // Every attribute of openimage, whatever its name, adds its value to the
                        // last step's image list.
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            var lsCategory = exam.lsQuestion[exam.lsQuestion.Count - 1].lsCategory;
                            var lsSteps = lsCategory[lsCategory.Count - 1].lsSteps;
                            lsSteps[lsSteps.Count - 1].lsImages.Add(reader.Value);
                        }
                        break;
                    case "htmldesc":
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            if (reader.Name.ToLower() == "htmlbase64")
                            {
                                var lsCategory = exam.lsQuestion[exam.lsQuestion.Count - 1].lsCategory;
                                var lsSteps = lsCategory[lsCategory.Count - 1].lsSteps;
                                // The HTML is decoded from Base64 and then UTF-8;
                                // Convert.FromBase64String throws FormatException on invalid
                                // Base64, and a later htmldesc for the same step overwrites this
                                // one.
                                lsSteps[lsSteps.Count - 1].HTMLDesc = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(reader.Value));
                            }
                        }
                        break;
                    case "materialfile":
                        StepFile materialFile = new StepFile();
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            switch (reader.Name.ToLower())
                            {
                                case "filename":
                                    materialFile.FileName = reader.Value;
                                    break;
                                case "filebase64":
                                    materialFile.Base64Data = reader.Value;
                                    break;
                                case "filetype":
                                    materialFile.ExtName = reader.Value;
                                    break;
                            }
                        }
                        // A materialfile element with no attributes is skipped; with any
                        // attribute, even an unrelated one, it is added to the last step.
                        if (reader.AttributeCount > 0)
                        {
                            var lsCategory = exam.lsQuestion[exam.lsQuestion.Count - 1].lsCategory;
                            var lsSteps = lsCategory[lsCategory.Count - 1].lsSteps;
                            lsSteps[lsSteps.Count - 1].lsAttachmentMaterial.Add(materialFile);
                        }
                        break;
                    default:
                        break;
                }
            }

            // Null when the text had no exam element.
            return exam;
        }
    }
}
