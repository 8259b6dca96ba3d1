#!/usr/bin/env python3
# Stand-in for the three sites (bbs.csdn.net, www.cnblogs.com, www.iteye.com), which this machine
# can't reach. The program reaches it as its HTTP proxy (http_proxy), so the addresses stay as they
# are. A list address gets that site's list page, in the layout its DAO parses, for the page number
# the address carries; any other address gets the article page of the last number in its path.
# The articles come from articles.txt beside this file (a title and a date a line).
# Usage: sites.py PORT
import os
import re
import sys
from html import escape
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

PAGE_SIZE = 10
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "articles.txt"), encoding="utf-8") as f:
    ARTICLES = [line.rstrip("\n").split("\t") for line in f if line.strip()]


def csdn(name, page, items):
    rows = ['<tr><th>标题</th><th>作者</th><th>时间</th></tr>']
    for i, title, date in items:
        rows.append('<tr><td><a href="/topics/%d" target="_blank">%s</a></td>'
                    '<td><span class="time">stub</span></td><td><span class="time">%s</span></td></tr>'
                    % (i, title, date[5:]))
    rows.append('<tr><td colspan="3">第%d页</td></tr>' % page)
    return '<div class="content"><table>\r\n%s\r\n</table></div>' % "\r\n".join(rows)


def cnblogs(name, page, items):
    return "\r\n".join(
        '<div class="post_item"><div class="post_item_body">\r\n'
        '<h3><a class="titlelnk" href="http://www.cnblogs.com/stub/p/%d.html" target="_blank">%s</a></h3>\r\n'
        '<p class="post_item_summary">%s</p>\r\n'
        '<div class="post_item_foot">\r\n<a href="http://www.cnblogs.com/stub/" class="lightblue">stub</a>\r\n'
        '发布于 %s\r\n<span class="article_comment">评论(0)</span></div>\r\n</div></div>' % (i, title, title, date)
        for i, title, date in items)


def iteye(name, page, items):
    head = ['<div class="blog clearfix"><div class="blog_nav">%s</div></div>' % s for s in ("博客", "标签", name)]
    return "\r\n".join(head + [
        '<div class="blog clearfix"><div class="content">\r\n'
        '<h3><a href="http://www.iteye.com/blog/%d" title="%s">%s</a></h3>\r\n'
        "<div class=\"blog_info\"><a href=\"http://www.iteye.com/\">stub</a><span class='date'>%s</span></div>\r\n"
        '</div></div>' % (i, title, title, date)
        for i, title, date in items])


# host: (list address, page renderer, shown name)
SITES = {
    "bbs.csdn.net": (r"/forums/([^/?]+)\?page=(\d+)", csdn, "CSDN"),
    "www.cnblogs.com": (r"/cate/([^/?]+)/(\d+)", cnblogs, "博客园"),
    "www.iteye.com": (r"/blogs/tag/([^/?]+)\?page=(\d+)", iteye, "ITEye"),
}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        address = url.path + ("?" + url.query if url.query else "")
        site = SITES.get(host)
        match = site and re.fullmatch(site[0], address)
        if match:
            name, page = match.group(1), int(match.group(2))
            start = (page - 1) * PAGE_SIZE
            items = [(n, escape("[%s %s 第%d页] %s" % (site[2], name, page, ARTICLES[n][0])), ARTICLES[n][1])
                     for n in ((start + k) % len(ARTICLES) for k in range(PAGE_SIZE))]
            body = site[1](name, page, items)
            title = "%s %s" % (site[2], name)
        else:
            ids = re.findall(r"\d+", url.path) or ["0"]
            title = escape(ARTICLES[int(ids[-1]) % len(ARTICLES)][0])
            body = "<h1>%s</h1>\r\n<p>%s：这是一篇示例文章的正文。</p>" % (title, title)
        data = ("<html><head><meta charset=\"utf-8\"><title>%s</title></head><body>\r\n%s\r\n</body></html>"
                % (title, body)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
