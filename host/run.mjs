// The JavaScript host's part, and no more: load the built module, call one [JSExport]
// with a file's bytes, write the bytes it returns.
//   node host/run.mjs <Class>.<Method> <input file> <output file> [true|false ...]
// Words after the output file are passed on as the export's bool arguments.
import { readFileSync, writeFileSync, existsSync } from 'node:fs';
import { fileURLToPath } from 'node:url';

const [name, input, output, ...flags] = process.argv.slice(2);
if (!name || !input || !output) {
  console.error('usage: node host/run.mjs <Class>.<Method> <input file> <output file> [true|false ...]');
  process.exit(2);
}
const framework = fileURLToPath(new URL('../bin/Release/net10.0/publish/wwwroot/_framework/', import.meta.url));
if (!existsSync(framework + 'dotnet.js')) {
  console.error(`no module at ${framework}: build it first with 'dotnet publish Quatebex.csproj -c Release'`);
  process.exit(2);
}
const { dotnet } = await import(framework + 'dotnet.js');
const { getAssemblyExports, getConfig } = await dotnet.create();
const exports = await getAssemblyExports(getConfig().mainAssemblyName);
const method = name.split('.').reduce((o, key) => o?.[key], exports);
if (typeof method !== 'function') {
  const known = Object.entries(exports).flatMap(([cls, m]) => Object.keys(m).map(k => `${cls}.${k}`));
  console.error(`export ${name} is not in the module; it exports: ${known.join(', ') || 'nothing yet'}`);
  process.exit(1);
}
const result = method(readFileSync(input), ...flags.map(f => f === 'true'));
writeFileSync(output, result);
console.log(`${name}: ${readFileSync(input).length} bytes in, ${result.length} bytes out to ${output}`);
