<%@ Control Language="C#" AutoEventWireup="true" CodeFile="left.ascx.cs" Inherits="manage_left" %>
<table id="tblMng" runat="server" visible="false"><tr><td>
<dl>
    <dt>内容页</dt><asp:Literal ID="lbl1" runat="server" />
    <dd><a href="/manage/pages/pageCatalog.aspx">内容页分类</a></dd>
    <dd><a href="/manage/pageAdd.aspx">添加内容页</a></dd>
    <dt>新闻</dt><asp:Literal ID="lbl2" runat="server" />
    <dd><a href="/manage/news/newsCatalog.aspx">新闻分类</a></dd>
    <dd><a href="/manage/news/newsAdd.aspx">添加新闻</a></dd>
    <dd><a href="/manage/news/newsComment.aspx">新闻评论</a></dd>
    <dt>链接广告</dt><asp:Literal ID="lbl3" runat="server" />
    <dd><a href="/manage/link/linkCatalog.aspx">链接分类</a></dd>
    <dd><a href="/manage/link/add.aspx">添加链接</a></dd>
    <dd><a href="/manage/ADAdd.aspx">首页广告</a></dd>
    <dt>产品</dt>
    <dd><a href="/manage/Product/ProductList.aspx">产品列表</a></dd>
    <dd><a href="/manage/Product/ProductAdd.aspx">添加产品</a></dd>
    <dd><a href="/manage/Product/ProductNewClass.aspx">产品分类</a></dd>
    <dd><a href="/manage/Product/ProductClass.aspx">旧产品分类</a></dd>
    <dd><a href="/manage/pages/lbsx_list.aspx">产品属性</a></dd>
    <dd><a href="/manage/pages/fwxmlist.aspx">特性分类</a></dd>
    <dd><a href="/manage/Product/ProductComment.aspx">产品评论</a></dd>
    <dd><a href="/manage/Product/exchangeRate.aspx">货币汇率</a></dd>
    <dt>订单</dt>
    <dd><a href="/manage/Order/OrderList.aspx">订单列表</a></dd>
    <dt>会员</dt>
    <dd><a href="/manage/memPerson/mng.aspx">会员列表</a></dd>
    <dd><a href="/manage/memPerson/add.aspx">添加会员</a></dd>
    <dd><a href="/manage/memPerson/catalog.aspx">会员等级</a></dd>
    <dt>留言</dt>
    <dd><a href="/manage/feedback/list.aspx">留言列表</a></dd>
    <dt>下载</dt>
    <dd><a href="/manage/Download/DownloadList.aspx">下载列表</a></dd>
    <dd><a href="/manage/Download/DownloadAdd.aspx">添加下载</a></dd>
    <dd><a href="/manage/Download/DownloadClass.aspx">下载分类</a></dd>
    <dt>视频</dt>
    <dd><a href="/manage/video/VideoList.aspx">视频列表</a></dd>
    <dd><a href="/manage/video/AddVideo.aspx">视频设置</a></dd>
    <dd><a href="/manage/video/VideoCategory.aspx">视频分类</a></dd>
    <dt>系统</dt>
    <dd><a href="/manage/config.aspx">网站设置</a></dd>
    <dd><a href="/manage/set/payType.aspx">支付方式</a></dd>
    <dd><a href="/manage/set/carriage.aspx">运费设置</a></dd>
    <dd><a href="/manage/system/adminMng.aspx">管理员列表</a></dd>
    <dd><a href="/manage/system/adminAdd.aspx">添加管理员</a></dd>
    <dd><a href="/manage/set/logout.aspx">退出</a></dd>
</dl>
</td></tr></table>
