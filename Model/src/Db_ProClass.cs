/*
 * Holds one product category as a name, URL, text content, a numeric aCid, ten attribute strings
 * and three SEO strings, each exposed through a plain get/set property with no checks. With no
 * constructor declared it gets the implicit public parameterless one, so callers create it empty
 * and fill properties one by one.
 */
namespace Model{
 /// <summary>
 /// Product category record.
 /// </summary>
 public class Db_ProClass
 {
private int _ID;
private string _aClsname;
private string _aUrl;
private string _aContent;
/// <summary>
/// Because aCid is an int, an unset value reads as 0 and cannot be told apart from a stored 0.
/// </summary>
private int _aCid;
private string _ErrorMsg;
private string _Statvalue;
/// <summary>
/// These ten fields reuse the aProAtt1 to aProAtt10 names of Db_ProAtt, but this class holds its
/// own copies, so changing one object does not change the other.
/// </summary>
private string _aProAtt1;
private string _aProAtt2;
private string _aProAtt3;
private string _aProAtt4;
private string _aProAtt5;
private string _aProAtt6;
private string _aProAtt7;
private string _aProAtt8;
private string _aProAtt9;
private string _aProAtt10;
private string _seoTitle;
private string _seoKey;
private string _seoDes;
/// <summary>
/// ID
/// </summary>
public int ID
{
  set{ _ID=value;}
  get{return _ID;}
}


public string aClsname
{
  set{ _aClsname=value;}
  get{return _aClsname;}
}


public string aUrl
{
  set{ _aUrl=value;}
  get{return _aUrl;}
}


public string aContent
{
  set{ _aContent=value;}
  get{return _aContent;}
}


public int aCid
{
  set{ _aCid=value;}
  get{return _aCid;}
}
	public string ErrorMsg
	{ 
	  set{ _ErrorMsg=value;} 
	  get{return _ErrorMsg;} 
	 } 
	
	
	public string Statvalue
	{ 
	  set{ _Statvalue=value;} 
	  get{return _Statvalue;} 
	 } 
	

public string aProAtt1
{
  set{ _aProAtt1=value;}
  get{return _aProAtt1;}
}


public string aProAtt2
{
  set{ _aProAtt2=value;}
  get{return _aProAtt2;}
}


public string aProAtt3
{
  set{ _aProAtt3=value;}
  get{return _aProAtt3;}
}


public string aProAtt4
{
  set{ _aProAtt4=value;}
  get{return _aProAtt4;}
}


public string aProAtt5
{
  set{ _aProAtt5=value;}
  get{return _aProAtt5;}
}


public string aProAtt6
{
  set{ _aProAtt6=value;}
  get{return _aProAtt6;}
}


public string aProAtt7
{
  set{ _aProAtt7=value;}
  get{return _aProAtt7;}
}


public string aProAtt8
{
  set{ _aProAtt8=value;}
  get{return _aProAtt8;}
}


public string aProAtt9
{
  set{ _aProAtt9=value;}
  get{return _aProAtt9;}
}


public string aProAtt10
{
  set{ _aProAtt10=value;}
  get{return _aProAtt10;}
}


public string seoTitle
{
  set{ _seoTitle=value;}
  get{return _seoTitle;}
}


public string seoKey
{
  set{ _seoKey=value;}
  get{return _seoKey;}
}


public string seoDes
{
  set{ _seoDes=value;}
  get{return _seoDes;}
}

   }
}
