#!/usr/bin/env python3
# Stand-in for the outside link-exchange service that pages/link.aspx and pages/resource.aspx read
# (appSettings linkExchangeUrl points here). Serves, from its own small data, HTML fragments:
#   category.php?column=N&href=aspx         the categories of column N, each linking to resource.<href>?cat_id=
#   links.php?cat_id=N&page=P&href=aspx     the links of category N, PAGE_SIZE a page, with next/previous page links
# Usage: python3 linkExchange.py [port]   (default 8091, on 127.0.0.1)
import sys
from html import escape
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse, parse_qs

PAGE_SIZE = 3
COLUMNS = {'2': [('1', '电脑网络'), ('2', '商务贸易')]}
LINKS = {
    '1': [('http://soft.example/', '软件下载'), ('http://news.example/', '科技新闻'), ('http://code.example/', '编程教程'),
          ('http://mail.example/', '免费邮箱')],
    '2': [('http://trade.example/', '外贸信息'), ('http://ship.example/', '物流查询')],
}


def category(q):
    href = escape(q.get('href', 'aspx'))
    items = ''.join('<li><a href="resource.%s?cat_id=%s">%s</a></li>' % (href, i, escape(n))
                    for i, n in COLUMNS.get(q.get('column', ''), []))
    return '<ul class="linkCat">%s</ul>' % items if items else '<p>暂无分类</p>'


def links(q):
    cat, href = q.get('cat_id', ''), escape(q.get('href', 'aspx'))
    page = int(q['page']) if q.get('page', '').isdigit() and int(q['page']) > 0 else 1
    rows = LINKS.get(cat, [])[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]
    if not rows:
        return '<p>暂无链接</p>'
    html = '<ul class="links">%s</ul>' % ''.join('<li><a href="%s" target="_blank">%s</a></li>' % (u, escape(t)) for u, t in rows)
    nav = 'resource.%s?cat_id=%s&amp;page=' % (href, escape(cat))
    if page > 1:
        html += '<a href="%s%d">上一页</a> ' % (nav, page - 1)
    if len(LINKS[cat]) > page * PAGE_SIZE:
        html += '<a href="%s%d">下一页</a>' % (nav, page + 1)
    return html


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query).items()}
        page = {'category.php': category, 'links.php': links}.get(url.path.rsplit('/', 1)[-1])
        body = (page(q) if page else 'not found').encode('utf-8')
        self.send_response(200 if page else 404)
        self.send_header('Content-Type', 'text/html; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


HTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 8091), Handler).serve_forever()
