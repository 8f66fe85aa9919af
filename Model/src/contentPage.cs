using System;
namespace Model{
/// <summary>
/// Single content page.
/// </summary>
public class contentPage
{
public contentPage()
{ }
#region Model
private int m_id;
private string m_title;
private string m_content;
private string m_summary;
private string m_icoPath;
private int m_sort;
private int m_pId;
private bool m_state;
private string m_seoTitle;
private string m_seoKeywords;
private string m_seoDescription;
private bool m_isLink;
private string m_linkUrl;
private DateTime m_addTime;
private long m_countNum;

/// <summary>
/// id
/// </summary>
public int id
{
	set{ m_id=value;}
	get{return m_id;}
}

/// <summary>
/// 标题
/// </summary>
public string title
{
	set{ m_title=value;}
	get{return m_title;}
}
/// <summary>
/// 内容
/// </summary>
public string content
{
	set{ m_content=value;}
	get{return m_content;}
}
/// <summary>
/// pid
/// </summary>
public int pId
{
	set{ m_pId=value;}
	get{return m_pId;}
}
/// <summary>
/// 排序
/// </summary>
public int sort
{
	set{ m_sort=value;}
	get{return m_sort;}
}

/// <summary>
/// 状态
/// </summary>
public bool state
{
	set{ m_state=value;}
	get{return m_state;}
}
/// <summary>
/// 简介
/// </summary>
public string summary
{
	set{ m_summary=value;}
	get{return m_summary;}
}
/// <summary>
/// ico路径
/// </summary>
public string icoPath
{
	set{ m_icoPath=value;}
	get{return m_icoPath;}
}
/// <summary>
/// seo标题
/// </summary>
public string seoTitle
{
	set{ m_seoTitle=value;}
	get{return m_seoTitle;}
}
public string seoKeywords
{
	set{ m_seoKeywords=value;}
	get{return m_seoKeywords;}
}
/// <summary>
/// seod
/// </summary>
public string seoDescription
{
	set{ m_seoDescription=value;}
	get{return m_seoDescription;}
}
/// <summary>
/// 是否超链接
/// </summary>
public bool isLink
{
	set{ m_isLink=value;}
	get{return m_isLink;}
}
/// <summary>
/// 连接地址
/// </summary>
public string linkUrl
{
	set{ m_linkUrl=value;}
	get{return m_linkUrl;}
}
/// <summary>
/// 添加时间
/// </summary>
public DateTime addTime
{
	set{ m_addTime=value;}
	get{return m_addTime;}
}
/// <summary>
/// 点击量
/// </summary>
public long countNum
{
	set{ m_countNum=value;}
	get{return m_countNum;}
}
#endregion Model
}
}
