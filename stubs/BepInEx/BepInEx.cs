// Stand-in for the BepInEx mod loader: the plug-in attribute and base class, the loader's paths,
// its main-thread queue and its log sources. The host (example/) plays the loader's main loop.
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = Version;
        }

        public string GUID { get; }
        public string Name { get; }
        public string Version { get; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        /// <summary>
        /// A class without a BepInPlugin attribute fails here with a NullReferenceException,
        /// whereas BepInEx throws an InvalidOperationException naming the missing attribute.
        /// </summary>
        protected BaseUnityPlugin()
        {
            var metadata = GetType().GetCustomAttribute<BepInPlugin>();
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, metadata.GUID + ".cfg"), false, metadata);
            Logger = Logging.Logger.CreateLogSource(metadata.Name);
        }

        public ConfigFile Config { get; }
        protected ManualLogSource Logger { get; }
    }

    public static class Paths
    {
        /// <summary>Set by the host before it loads a plug-in.</summary>
        public static string ConfigPath { get; set; }
    }

    public static class ThreadingHelper
    {
        private static readonly MainThreadQueue s_queue = new MainThreadQueue();

        /// <summary>Queues calls for the main loop; they run when the host calls RunQueued.</summary>
        public static ISynchronizeInvoke SynchronizingObject => s_queue;

        public static void RunQueued()
        {
            while (s_queue.m_calls.TryDequeue(out var call)) call.Run();
        }

        private sealed class MainThreadQueue : ISynchronizeInvoke
        {
            internal readonly ConcurrentQueue<Call> m_calls = new ConcurrentQueue<Call>();
            /// <summary>
            /// This is always true here, so Invoke always queues the call and waits for RunQueued.
            /// In BepInEx it is false on the main thread, where Invoke runs the method directly.
            /// </summary>
            public bool InvokeRequired => true;

            public IAsyncResult BeginInvoke(Delegate method, object[] args)
            {
                var call = new Call(method, args);
                m_calls.Enqueue(call);
                return call;
            }

            public object EndInvoke(IAsyncResult result)
            {
                result.AsyncWaitHandle.WaitOne();
                return ((Call)result).m_result;
            }

            public object Invoke(Delegate method, object[] args) => EndInvoke(BeginInvoke(method, args));
        }

        private sealed class Call : IAsyncResult
        {
            private readonly Delegate m_method;
            private readonly object[] m_args;
            private readonly ManualResetEvent m_done = new ManualResetEvent(false);
            internal object m_result;

            public Call(Delegate method, object[] args)
            {
                m_method = method;
                m_args = args;
            }

            public void Run()
            {
                m_result = m_method.DynamicInvoke(m_args);
                m_done.Set();
            }

            public object AsyncState => null;
            public WaitHandle AsyncWaitHandle => m_done;
            public bool CompletedSynchronously => false;
            public bool IsCompleted => m_done.WaitOne(0);
        }
    }
}

namespace BepInEx.Logging
{
    public enum LogLevel { Fatal, Error, Warning, Message, Info, Debug }

    public static class Logger
    {
        public static ManualLogSource CreateLogSource(string sourceName) => new ManualLogSource(sourceName);
    }

    /// <summary>Prints each line as the loader's console does: [Level  :Source] text.</summary>
    public class ManualLogSource
    {
        public ManualLogSource(string sourceName) => SourceName = sourceName;

        public string SourceName { get; }

        public void Log(LogLevel level, object data) => Console.WriteLine($"[{level,-7}:{SourceName}] {data}");
        public void LogDebug(object data) => Log(LogLevel.Debug, data);
        public void LogInfo(object data) => Log(LogLevel.Info, data);
        public void LogWarning(object data) => Log(LogLevel.Warning, data);
        public void LogError(object data) => Log(LogLevel.Error, data);
    }
}
