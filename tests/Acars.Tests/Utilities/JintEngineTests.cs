/*
 * Writes ES module scripts into a temporary folder and loads them through a JintEngine subclass.
 * It checks which files become scripts, how their meta object is read and how instance methods are
 * called. It also checks that a reload builds new instances while the storage passed to the engine
 * keeps its values. The folder is deleted in finally even when an assertion fails.
 */
using Jint;
using Jint.Native;
using Nuke.Common.IO;
using VSE;
using VSE.Storage;

namespace Acars.Tests.Utilities;

public class JintEngineTests
{
    /// <summary>A runner as the parts build one: folders in, scripts loaded, storage reachable as a global.</summary>
    private sealed class Runner(IScriptStorage storage) : JintEngine(storage)
    {
        public void Load(AbsolutePath dir) => LoadScripts(GetFiles(dir).ToList());

        protected override void SetGlobalScope(Engine engine)
        {
            engine.SetValue("Acars", new
            {
                Get = new Func<string, JsValue>(storage.Get),
                Set = new Action<string, JsValue>(storage.Set),
            });
        }
    }

    [Fact]
    public void Script_module_becomes_a_container_whose_functions_run_and_keep_storage()
    {
        var dir = (AbsolutePath)Directory.CreateTempSubdirectory("scripts").FullName;
        try
        {
            File.WriteAllText(dir / "helper.js", "export const limit = 250;");
            // violated counts each call in storage under 'count'. It returns ['Too fast', n] above
            // the imported limit of 250, and false otherwise.
            File.WriteAllText(dir / "overspeed.js", """
                import { limit } from './helper.js';
                export default class Overspeed {
                    meta = { id: 'overspeed', enabled: true, points: 5, states: [4, 5], features: { 3: { 'A:X': 1 } } };
                    violated(speed) {
                        const n = (Acars.Get('count') ?? 0) + 1;
                        Acars.Set('count', n);
                        return speed > limit ? ['Too fast', n] : false;
                    }
                }
                """);
            File.WriteAllText(dir / "broken.js", "export default class {");
            var storage = new InMemoryScriptStorage();
            var runner = new Runner(storage);
            runner.Load(dir);

            // The broken file is left out, and so is the helper module (no default export): it is only imported.
            var script = Assert.Single(runner.Scripts);
            Assert.Equal("overspeed", script.Name);
            Assert.Equal(("overspeed", true), (script.Id, script.Enabled));
            Assert.Equal(dir / "overspeed.js", (AbsolutePath)script.FileName);
            // points and states are read from the meta object of the default-export class.
            Assert.Equal(5, JintEngine.ReadIntFromMeta(script.Name, "points", script.Meta));
            Assert.Equal([4, 5], JintEngine.ReadListIntFromMeta(script.Name, "states", script.Meta));
            Assert.True(script.GetIntDictFromKey("features").ContainsKey(3));
            // priority is not in meta, so the default 1 comes back.
            Assert.Equal(1, script.GetMetaAsNum("priority", 1));
            Assert.True(script.HasProperty("violated"));
            // Unlike GetMetaAsNum, the string reader has no default and throws for a missing key.
            Assert.Throws<KeyNotFoundException>(() => JintEngine.ReadStringFromMeta(script.Name, "message", script.Meta));

            // 300 > 250 on the first call, so the result is ['Too fast', 1].
            var result = JintEngine.CallInstanceMethod(script.Instance, "violated", runner.BuildArguments([300]));
            Assert.Equal("Too fast", result.AsArray()[0].AsString());
            // The second call brings the count to 2 and returns false for 200.
            Assert.False(JintEngine.CallInstanceMethod(script.Instance, "violated", runner.BuildArguments([200])).AsBoolean());
            // The class has no setup method, and the call returns undefined instead of throwing.
            Assert.True(JintEngine.CallInstanceMethod(script.Instance, "setup").IsUndefined());

            // A reload builds new instances; the storage outlives it.
            runner.Load(dir);
            var reloaded = Assert.Single(runner.Scripts);
            Assert.NotSame(script.Instance, reloaded.Instance);
            // The count goes from 2 to 3 because the storage outlived the reload.
            var third = JintEngine.CallInstanceMethod(reloaded.Instance, "violated", runner.BuildArguments([300]));
            Assert.Equal(3, third.AsArray()[1].AsNumber());
            Assert.Equal(3, storage.Get("count").AsNumber());
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
