using System;
using System.Collections.Generic;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 检查标准接口类，无论是OCS在线检查，还是OCS主动提交检查，还是客户端技能提升引导或是技能测试模式
    /// 均先调用检查方法，根据检查结果采取一下相应的步骤(如记录日志，启动微机课，记录考试结果，动态生成任务文档等操作)
    /// 基本原则：对逻辑判断的操作（如判断文档类型）尽量不写在具体实现的代码中，可以写在基类，所有子类均可调用，减少代码工作量
    /// 用于技能评测、技能学习过程中调用的   //对学生操作步骤进行检查及收集检查所有对象的结果函数的接口
    /// </summary>
    interface ICheckEntry
    {
        /// <summary>
        /// 关闭文档之前调用检查方法，用于检查文档对象的相关属性
        /// 检查此步骤中涉及的所有不同类型和操作的检查对象的结果
        /// </summary>
        /// <param name="StepId">步骤Id</param>
        /// <param name="FileRoot">文档根路径</param>
        void checkBeforeClose(string StepId, string FileRoot);

        /// <summary>
        /// 关闭文档后调用的检查方法,用于检查文档保存后状态属性
        ///  检查此步骤中涉及的所有不同类型和操作的检查对象的结果
        /// </summary>
        /// <param name="StepId">任务步骤ID</param>
        void checkAfterClose(string StepId);

        /// <summary>
        /// 此方法用于收集检查对象的检查结果
        /// </summary>
        List<ResultInfo> getResultInfoList();
    }

    /// <summary>
    /// Implementations must hold one office document each; GetHashCode is redeclared so instances
    /// are keyed by document path, and Equals should agree with it.
    /// </summary>
    public interface OfficeApplication
    {
        /// <summary>
        /// 获取当前文件的打开方式
        /// </summary>
        /// <returns>当前文件打开方式</returns>
        OfficeType getOfficeType();

        /// <summary>
        /// 用于重载对应重写Hashcode方法
        /// </summary>
        /// <returns>对象的哈希文档路径</returns>
        int GetHashCode();

        /// <summary>
        /// 保存并且关闭应用程序的一个实例
        /// </summary>
        void SaveAndClose();

        /// <summary>
        /// 打开文档
        /// </summary>
        void Open();

        /// <summary>
        /// 根据文档的文件base64编码打开相应的WORD文档
        /// </summary>
        /// <param name="FileBase64">文件的base64编码</param>
        void Open(string FileBase64);

        /// <summary>
        /// 显示并且激活文档
        /// </summary>
        void Active();

        /// <summary>
        /// 关闭被激活的文档
        /// </summary>
        void Deactive();

        /// <summary>
        /// 保存当前打开的文档
        /// </summary>
        String SaveAsNewFile();
    }

    /// <summary>
    /// Page orientation as reported by the checker, mapped from the word processor setting.
    /// </summary>
    public enum PageDirection
    {
        Vertical,    //纵向
        Horizontal   //横向
    }

    /// <summary>
    /// 定位类型
    /// </summary>
    public enum PositionType
    {
        /// <summary>
        /// 水平定位
        /// </summary>
        PositionH,

        /// <summary>
        /// 垂直定位
        /// </summary>
        PositionV
    }

    /// <summary>
    /// Selects which dimension of a shape or picture a size check compares.
    /// </summary>
    public enum SizeType
    {
        Width,
        Height
    }

    /// <summary>
    /// Names the horizontal placement attribute that was found valid; these three are mutually
    /// exclusive ways of positioning a shape horizontally.
    /// </summary>
    public enum ValidType
    {
        HAlign,
        HPosOffset,
        HPctPosHOffset
    }

    /// <summary>
    /// 对齐方式类型
    /// </summary>
    public enum OffsetPosType
    {
        /// <summary>
        /// 按百分比偏移
        /// </summary>
        pctPosOffset,

        /// <summary>
        /// 按坐标位置偏移
        /// </summary>
        PosOffset,

        /// <summary>
        /// 对齐
        /// </summary>
        Align,
        /// <summary>
        /// Used when a shape has none of the recognised offset forms, so callers must handle it
        /// instead of assuming a position.
        /// </summary>
        Unknown
    }

    /// <summary>
    /// The mode decides what follows a check: logging and guidance while learning, recorded results
    /// while testing.
    /// </summary>
    public enum ModuleMode
    {
        /// <summary>
        /// 指导模式
        /// </summary>
        Learning,

        /// <summary>
        /// 测试模式 
        /// </summary>
        Testing,

        /// <summary>
        /// 课程导入
        /// </summary>
        Loading,

        /// <summary>
        /// 课程制作
        /// </summary>
        Teaching,

        /// <summary>
        /// 本地检查
        /// </summary>
        OnlineCheck
    }
    /// <summary>
    /// Unknown is returned when the file type cannot be mapped to one of the three applications;
    /// callers must not open such a file.
    /// </summary>
    public enum OfficeType
    {
        Word,
        Excel,
        PowerPoint,
        Unknown
    }
}
