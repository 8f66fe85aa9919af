/*
 * Holds one news article: its text, summary and icon path, three keyword strings, a parent id and
 * sort value, author and source, SEO title, keywords and description, and flags for state, link,
 * recommendation and home-page display. It also holds a link URL, the add time and a counter. Each
 * property stores and returns its field as given, so no value is trimmed, checked or derived.
 */
using System;
namespace Model {
  /// <summary>
  /// 新闻 实体
  /// </summary>
  public class news {
    #region Model
    /// <summary>
    /// id is a long (64-bit), while pId and sort are int (32-bit).
    /// </summary>
    private long m_id;
    private string m_title;
    private string m_content;
    private string m_summary;
    private string m_icoPath;
    private int m_sort;
    /// <summary>
    /// key1, key2 and key3 are three independent strings, and nothing joins or splits them.
    /// seoKeywords is a separate field again.
    /// </summary>
    private string m_key1;
    private string m_key2;
    private string m_key3;
    private int m_pId;
    /// <summary>
    /// state, isLink, isRecommend and isIndex are bools that read false on a new instance.
    /// </summary>
    private bool m_state;
    private string m_author;
    private string m_source;
    private string m_seoTitle;
    private string m_seoKeywords;
    private string m_seoDescription;
    /// <summary>
    /// isLink and linkUrl are set independently, so assigning linkUrl leaves isLink unchanged.
    /// </summary>
    private bool m_isLink;
    private bool m_isRecommend;
    private bool m_isIndex;
    private string m_linkUrl;
    /// <summary>
    /// addTime reads DateTime.MinValue until set.
    /// </summary>
    private DateTime m_addTime;
    /// <summary>
    /// countNum is a long, so it can reach 9,223,372,036,854,775,807, and it is 0 until set. The
    /// setter stores the given value and does not add to it.
    /// </summary>
    private long m_countNum;
    /// <summary>
    /// ID
    /// </summary>
    public long id {
      set { m_id = value; }
      get { return m_id; }
    }
    /// <summary>
    /// 标题
    /// </summary>
    public string title {
      set { m_title = value; }
      get { return m_title; }
    }
    /// <summary>
    /// 内容
    /// </summary>
    public string content {
      set { m_content = value; }
      get { return m_content; }
    }
    /// <summary>
    /// 父类
    /// </summary>
    public int pId {
      set { m_pId = value; }
      get { return m_pId; }
    }
    /// <summary>
    /// 排序
    /// </summary>
    public int sort {
      set { m_sort = value; }
      get { return m_sort; }
    }
    /// <summary>
    /// 关键词1
    /// </summary>
    public string key1 {
      set { m_key1 = value; }
      get { return m_key1; }
    }
    /// <summary>
    /// 关键词2
    /// </summary>
    public string key2 {
      set { m_key2 = value; }
      get { return m_key2; }
    }
    /// <summary>
    /// 关键词3
    /// </summary>
    public string key3 {
      set { m_key3 = value; }
      get { return m_key3; }
    }
    /// <summary>
    /// 状态
    /// </summary>
    public bool state {
      set { m_state = value; }
      get { return m_state; }
    }
    /// <summary>
    /// 作者
    /// </summary>
    public string author {
      set { m_author = value; }
      get { return m_author; }
    }
    /// <summary>
    /// 来源
    /// </summary>
    public string source {
      set { m_source = value; }
      get { return m_source; }
    }
    /// <summary>
    /// 简介
    /// </summary>
    public string summary {
      set { m_summary = value; }
      get { return m_summary; }
    }
    /// <summary>
    /// ico路径
    /// </summary>
    public string icoPath {
      set { m_icoPath = value; }
      get { return m_icoPath; }
    }
    /// <summary>
    /// seo标题
    /// </summary>
    public string seoTitle {
      set { m_seoTitle = value; }
      get { return m_seoTitle; }
    }
    /// <summary>
    /// seokey
    /// </summary>
    public string seoKeywords {
      set { m_seoKeywords = value; }
      get { return m_seoKeywords; }
    }
    /// <summary>
    /// seod
    /// </summary>
    public string seoDescription {
      set { m_seoDescription = value; }
      get { return m_seoDescription; }
    }
    /// <summary>
    /// 是否超链接
    /// </summary>
    public bool isLink {
      set { m_isLink = value; }
      get { return m_isLink; }
    }
    /// <summary>
    /// 是否推荐
    /// </summary>
    public bool isRecommend {
      set { m_isRecommend = value; }
      get { return m_isRecommend; }
    }
    /// <summary>
    /// 是否首页
    /// </summary>
    public bool isIndex {
      set { m_isIndex = value; }
      get { return m_isIndex; }
    }
    /// <summary>
    /// 链接地址
    /// </summary>
    public string linkUrl {
      set { m_linkUrl = value; }
      get { return m_linkUrl; }
    }
    /// <summary>
    /// 添加时间
    /// </summary>
    public DateTime addTime {
      set { m_addTime = value; }
      get { return m_addTime; }
    }
    /// <summary>
    /// 计数
    /// </summary>
    public long countNum {
      set { m_countNum = value; }
      get { return m_countNum; }
    }
    #endregion Model
  }
}
