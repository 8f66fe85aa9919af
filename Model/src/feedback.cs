/*
 * Carries one feedback message: its title, content and state, the poster's name, phone, email and
 * IP, and a reply with its flag and time. Every property is a plain get/set over its private
 * field. Nothing links isReply, reply and replyTime, so a caller that sets one must set the others
 * itself.
 */
using System;
namespace Model {
  /// <summary>
  /// 留言 实体
  /// </summary>
  public class feedback {
    #region Model
    /// <summary>
    /// id is a long (64-bit), while pId is an int (32-bit).
    /// </summary>
    private long m_id;
    private string m_title;
    private string m_content;
    private bool m_state;
    /// <summary>
    /// Both DateTime fields hold DateTime.MinValue until set, so an unreplied message still has a
    /// replyTime value rather than none.
    /// </summary>
    private DateTime m_addTime;
    private int m_pId;
    private string m_ip;
    private string m_reply;
    private string m_userName;
    private string m_tel;
    private string m_email;
    /// <summary>
    /// On a new instance isReply and state are false, and reply and the other strings are null.
    /// </summary>
    private bool m_isReply;
    private DateTime m_replyTime;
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
    public int pId {
      set { m_pId = value; }
      get { return m_pId; }
    }
    /// <summary>
    /// 状态
    /// </summary>
    public bool state {
      set { m_state = value; }
      get { return m_state; }
    }
    /// <summary>
    /// 电话
    /// </summary>
    public string tel {
      set { m_tel = value; }
      get { return m_tel; }
    }
    /// <summary>
    /// 邮箱
    /// </summary>
    public string email {
      set { m_email = value; }
      get { return m_email; }
    }
    /// <summary>
    /// IP
    /// </summary>
    public string ip {
      set { m_ip = value; }
      get { return m_ip; }
    }
    /// <summary>
    /// 回复
    /// </summary>
    public string reply {
      set { m_reply = value; }
      get { return m_reply; }
    }
    /// <summary>
    /// 用户
    /// </summary>
    public string userName {
      set { m_userName = value; }
      get { return m_userName; }
    }
    /// <summary>
    /// 是否回复
    /// </summary>
    public bool isReply {
      set { m_isReply = value; }
      get { return m_isReply; }
    }
    /// <summary>
    /// 添加时间
    /// </summary>
    public DateTime addTime {
      set { m_addTime = value; }
      get { return m_addTime; }
    }
    public DateTime replyTime {
      set { m_replyTime = value; }
      get { return m_replyTime; }
    }
    #endregion Model
  }
}
