#!/usr/bin/env python3
"""Generates the protobuf C# classes that src/ lacks, with protoc.

Schemas: the descriptors embedded in the *Reflection.cs files listed in EMBEDDED (base64
`descriptorData`), and the .proto files under proto/. Each embedded descriptor gets
option csharp_namespace (the namespace of its Reflection file) before protoc sees it.
protoc --csharp_out writes one file per schema into a temp dir; this script splits it
into one file per top-level type (enum, message, Reflection class) under
src/Generated/Protoc/<package>/ and leaves out every type that src/ (outside that
folder) already declares in the same namespace. The kept types are protoc's text as is.
A schema whose imports are missing (neither embedded nor under proto/) is skipped.

Usage (from anywhere): python3 proto/generate.py [--raw DIR]
  --raw DIR   also copy protoc's unsplit output (e.g. SpreadsheetReflection's) to DIR
protoc: $PROTOC, else ~/.nuget/packages/grpc.tools/<version in Quatebex.csproj>/tools/linux_*/protoc
(`dotnet restore Quatebex.csproj` brings Grpc.Tools into the NuGet cache).
"""
import base64, glob, os, platform, re, shutil, subprocess, sys, tempfile

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
PROTO = os.path.join(ROOT, "proto")
OUT = os.path.join(ROOT, "src", "Generated", "Protoc")
EMBEDDED = [
    "src/Bradavel.Coworker.Pptx/PresentationReflection.cs",
    "src/Bradavel.Coworker.Pptx/ChartReflection.cs",
    "src/Bradavel.Coworker.Pptx/MathReflection.cs",
    "src/Bradavel.Coworker.Pptx/UtilsReflection.cs",
    "src/Bradavel.Coworker.Pptx/ShapeReflection.cs",
    "src/Bradavel.Coworker.Docx/DocumentReflection.cs",
]


def varint(b, i):
    r = s = 0
    while True:
        c = b[i]; i += 1; r |= (c & 0x7F) << s; s += 7
        if c < 0x80:
            return r, i


def enc_varint(n):
    out = bytearray()
    while True:
        b = n & 0x7F; n >>= 7
        out.append(b | (0x80 if n else 0))
        if not n:
            return bytes(out)


def ld(field, data):  # length-delimited field
    return enc_varint(field << 3 | 2) + enc_varint(len(data)) + data


def fields(b):
    i = 0
    while i < len(b):
        k, i = varint(b, i); f, w = k >> 3, k & 7
        if w == 0:
            v, i = varint(b, i)
        elif w == 2:
            n, i = varint(b, i); v = b[i:i + n]; i += n
        elif w == 1:
            v = b[i:i + 8]; i += 8
        elif w == 5:
            v = b[i:i + 4]; i += 4
        else:
            raise ValueError("wire type %d" % w)
        yield f, v


def embedded_descriptor(path):
    """FileDescriptorProto bytes of a Reflection file, with option csharp_namespace set."""
    text = open(os.path.join(ROOT, path), encoding="utf-8-sig").read()
    start, end = text.index("descriptorData"), text.index("FromGeneratedCode")
    data = base64.b64decode("".join(re.findall(r'"([A-Za-z0-9+/=]*)"', text[start:end])))
    ns = re.search(r"namespace\s+([\w.]+)", text).group(1)
    # FileDescriptorProto.options (8) -> FileOptions.csharp_namespace (37); appended
    # fields merge into any options already there.
    return data + ld(8, ld(37, ns.encode()))


def proto_info(data):
    name, deps = None, []
    for f, v in fields(data):
        if f == 1:
            name = v.decode()
        elif f == 3:
            deps.append(v.decode())
    return name, deps


def find_protoc():
    if os.environ.get("PROTOC"):
        return os.environ["PROTOC"]
    arch = "arm64" if platform.machine().lower() in ("aarch64", "arm64") else "x64"
    pinned = re.search(r'Include="Grpc.Tools" Version="([^"]+)"', open(os.path.join(ROOT, "Quatebex.csproj")).read())
    found = glob.glob(os.path.expanduser("~/.nuget/packages/grpc.tools/%s/tools/linux_%s/protoc" % (
        pinned.group(1) if pinned else "*", arch)))
    if not found:
        sys.exit("protoc not found: run `dotnet restore Quatebex.csproj` (Grpc.Tools) or set PROTOC")
    found.sort(key=lambda p: [int(x) if x.isdigit() else x for x in re.split(r"[.-]", p.split("/")[-4])])
    return found[-1]


# --- top-level type declarations of src/ -------------------------------------------
def blank(text):
    """text with comments, strings and char literals blanked out (newlines kept)."""
    out, i, n = [], 0, len(text)
    while i < n:
        if text.startswith("//", i):
            j = text.find("\n", i); j = n if j < 0 else j
        elif text.startswith("/*", i):
            j = text.find("*/", i + 2); j = n if j < 0 else j + 2
        elif re.match(r'(\$@|@\$|\$|@)?"', text[i:i + 3]):
            j = skip_string(text, i)
        elif text[i] == "'" and re.match(r"'(\\.[^']*|[^'\\])'", text[i:i + 12]):
            j = i + len(re.match(r"'(\\.[^']*|[^'\\])'", text[i:i + 12]).group(0))
        else:
            out.append(text[i]); i += 1; continue
        out.append(re.sub(r"[^\n]", " ", text[i:j])); i = j
    return "".join(out)


def skip_string(t, i):
    m = re.match(r'(\$@|@\$|\$|@)?("""|")', t[i:i + 6])
    interp, verbatim, j, n = "$" in (m.group(1) or ""), "@" in (m.group(1) or ""), i + len(m.group(0)), len(t)
    if m.group(2) == '"""':
        k = t.find('"""', j); return n if k < 0 else k + 3
    while j < n:
        c = t[j]
        if c == "\\" and not verbatim:
            j += 2
        elif c == '"':
            if verbatim and t.startswith('""', j):
                j += 2; continue
            return j + 1
        elif interp and c == "{" and not t.startswith("{{", j):
            depth, j = 1, j + 1
            while j < n and depth:
                if re.match(r'(\$@|@\$|\$|@)?"', t[j:j + 3]):
                    j = skip_string(t, j); continue
                depth += {"{": 1, "}": -1}.get(t[j], 0); j += 1
        else:
            j += 2 if (interp and t.startswith("{{", j)) else 1
    return n


def declared_types(path):
    """(namespace, name) of each namespace-level class/enum/struct/interface/record."""
    s = blank(open(path, encoding="utf-8-sig").read())
    result, stack, file_ns = set(), [], ""
    for m in re.finditer(r"\{|\}|\bnamespace\s+([\w.]+)\s*([;{])|\b(class|enum|struct|interface|record)\s+@?(\w+)", s):
        if m.group(1):
            if m.group(2) == ";":
                file_ns = m.group(1)
            else:
                stack.append(m.group(1))
        elif m.group(0) == "{":
            stack.append(None)
        elif m.group(0) == "}":
            if stack:
                stack.pop()
        elif all(stack) and not re.search(r"(where\s+\w+\s*:\s*|,\s*|new\s*)$", s[max(0, m.start() - 40):m.start()]):
            result.add((".".join([x for x in [file_ns] + stack if x]), m.group(4)))
    return result


def src_types():
    found = set()
    for dirpath, dirnames, filenames in os.walk(os.path.join(ROOT, "src")):
        if os.path.abspath(dirpath).startswith(OUT):
            continue
        for f in filenames:
            if f.endswith(".cs"):
                found |= declared_types(os.path.join(dirpath, f))
    return found


# --- splitting protoc's output --------------------------------------------------------
TYPE_LINE = re.compile(r"^  (public|internal) .*\b(class|enum|struct) (\w+)")


def split_types(text):
    """(header through the namespace line, namespace, [(name, block text)])."""
    lines = text.splitlines(keepends=True)
    ns_at = next(i for i, l in enumerate(lines) if l.startswith("namespace "))
    namespace = lines[ns_at].split()[1]
    types, pending, current, name = [], [], None, None
    for line in lines[ns_at + 1:]:
        if current is not None:
            current.append(line)
            if line.rstrip("\n") == "  }":
                types.append((name, "".join(current))); current = None
        elif TYPE_LINE.match(line):
            name = TYPE_LINE.match(line).group(3); current = pending + [line]; pending = []
        elif line.startswith("  ///") or line.startswith("  ["):
            pending.append(line)
        else:
            pending = []
    return "".join(lines[:ns_at + 1]), namespace, types


def main():
    raw = sys.argv[sys.argv.index("--raw") + 1] if "--raw" in sys.argv else None
    protoc = find_protoc()
    sources = {}  # proto file name -> ("embedded", bytes) | ("proto", None)
    for path in EMBEDDED:
        data = embedded_descriptor(path)
        sources[proto_info(data)[0]] = ("embedded", data)
    for path in glob.glob(os.path.join(PROTO, "**", "*.proto"), recursive=True):
        sources[os.path.relpath(path, PROTO).replace(os.sep, "/")] = ("proto", None)

    def deps(name):
        kind, data = sources[name]
        if kind == "embedded":
            return proto_info(data)[1]
        text = open(os.path.join(PROTO, name), encoding="utf-8").read()
        return re.findall(r'^\s*import\s+(?:public\s+|weak\s+)?"([^"]+)"', text, re.M)

    def missing(name, seen=()):
        if name not in sources:
            return [name]
        if name in seen:
            return []
        return [m for d in deps(name) for m in missing(d, seen + (name,))]

    ready = []
    for name in sorted(sources):
        lack = missing(name)
        if lack:
            print("skip %s: missing %s" % (name, ", ".join(sorted(set(lack)))))
        else:
            ready.append(name)

    tmp = tempfile.mkdtemp(prefix="protoc-")
    try:
        fds = b"".join(ld(1, data) for kind, data in sources.values() if kind == "embedded")
        set_path = os.path.join(tmp, "embedded.pb")
        open(set_path, "wb").write(fds)
        cs_out = os.path.join(tmp, "cs")
        os.makedirs(cs_out)
        subprocess.run([protoc, "--proto_path=" + PROTO, "--descriptor_set_in=" + set_path,
                        "--csharp_out=" + cs_out] + ready, check=True)
        if raw:
            os.makedirs(raw, exist_ok=True)
            for f in os.listdir(cs_out):
                shutil.copy(os.path.join(cs_out, f), raw)
        have = src_types()
        written = {}
        for name in ready:
            package = re.sub(r"\.proto$", "", name).split("/")
            cs_file = "".join(p[:1].upper() + p[1:] for p in re.split(r"[_\-]", package[-1])) + ".cs"
            header, namespace, types = split_types(open(os.path.join(cs_out, cs_file), encoding="utf-8").read())
            folder = os.path.join(OUT, package[-2])
            written.setdefault(folder, {})
            for type_name, block in types:
                if (namespace, type_name) in have:
                    continue
                written[folder][type_name + ".cs"] = (
                    header + "\n" + block + "\n}\n\n#endregion Designer generated code\n")
        for folder, files in written.items():
            if os.path.isdir(folder):
                shutil.rmtree(folder)
            os.makedirs(folder)
            for file_name, text in files.items():
                open(os.path.join(folder, file_name), "w", encoding="utf-8").write(text)
            print("%s: %d types" % (os.path.relpath(folder, ROOT), len(files)))
    finally:
        shutil.rmtree(tmp)


if __name__ == "__main__":
    main()
