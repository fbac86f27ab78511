// Stands in for a phone's web view where scripts run: loads a local page's scripts (inline and <script src>) with a small document
// (the page's elements that have an id, and those its scripts create) and a location whose address changes are recorded, fires
// onload, then evaluates each further argument in the page (tap(id) taps a switch or link). Prints the navigations and the text of
// each element with an id.
//   node webview.js <page.html> [script ...]
const fs = require("fs"), path = require("path"), vm = require("vm");
const [pagePath, ...scripts] = process.argv.slice(2);
const html = fs.readFileSync(pagePath, "utf8");
const navigations = [], elements = [];

function createElement(tagName) {
    const element = { tagName: tagName.toUpperCase(), id: "", textContent: "", hidden: false, checked: false, children: [] };
    element.appendChild = child => element.children.push(child);
    elements.push(element);
    return element;
}
for (const m of html.matchAll(/<(\w+)\b([^>]*)\bid="([^"]+)"([^>]*)>([\s\S]*?)<\/\1>/g)) {
    const element = createElement(m[1]);
    const attributes = m[2] + m[4];
    element.id = m[3];
    element.textContent = m[5].replace(/<[^>]*>/g, "").replace(/\s+/g, " ").trim();
    element.hidden = /\bhidden\b/.test(attributes);
    element.href = (/\bhref="([^"]*)"/.exec(attributes) || [])[1];
}
const document = { createElement, getElementById: id => elements.find(e => e.id === id) || null };
const location = {};
Object.defineProperty(location, "href", { set: url => navigations.push(decodeURI(url)) });
function tap(id) {
    const element = document.getElementById(id);
    if (element.tagName !== "INPUT") return location.href = element.href;
    element.checked = !element.checked;
    element.onchange();
}
const page = vm.createContext({ document, location, tap, console });
page.window = page;

for (const m of html.matchAll(/<script\b([^>]*)>([\s\S]*?)<\/script>/g)) {
    const src = /\bsrc="([^"]*)"/.exec(m[1]);
    vm.runInContext(src ? fs.readFileSync(path.join(path.dirname(pagePath), src[1]), "utf8") : m[2], page);
}
page.onload();
for (const script of scripts) vm.runInContext(script, page);

function text(element) {
    if (element.hidden) return "";
    if (element.tagName === "INPUT") return element.checked ? "[on]" : "[off]";
    if (!element.children.length) return element.textContent;
    return element.children.map(c => c.children.length ? "(" + text(c) + ")" : text(c)).join(" ");
}
const texts = {};
for (const element of elements.filter(e => e.id)) texts[element.id] = text(element);
console.log(JSON.stringify({ navigations, texts }));
