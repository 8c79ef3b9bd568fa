using System;
using System.Collections.Generic;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Runtime
{
    /// <summary>
    /// Runs every edit. An event is routed to the language that lists its type, then migrated,
    /// expanded into primitive operations, applied and notified, its pre-effects before it and its
    /// post-effects after it. Completed top-level events are recorded in the history, so that they
    /// can be undone.
    /// </summary>
    public class Engine
    {
        private readonly Patcher patcher;
        private readonly Delta.REPL.Runtime.Language replLanguage;
        private readonly System.Collections.Generic.List<ILanguage> languages = new System.Collections.Generic.List<ILanguage>();
        private readonly Dictionary<Type, ILanguage> routes = new Dictionary<Type, ILanguage>();
        private readonly Queue<Event> queue = new Queue<Event>();
        private readonly History history = new History();
        private bool busy;
        private bool replaying;

        public Engine()
        {
            patcher = new Patcher();
            replLanguage = new Delta.REPL.Runtime.Language(this);
            register(replLanguage);
        }

        public Patcher getPatcher()
        {
            return patcher;
        }

        public Delta.REPL.Runtime.Language getReplLanguage()
        {
            return replLanguage;
        }

        /// <summary>
        /// Routes the language's event types to it and sets it up.
        /// </summary>
        public void register(ILanguage language)
        {
            languages.Add(language);
            foreach (Type type in language.getEventTypes())
                routes[type] = language;
            language.init();
        }

        public ILanguage getLanguage(string name)
        {
            return languages.Find(l => l.getName() == name);
        }

        /// <summary>
        /// Finds a registered event type by its class name, for example "NodeCreate".
        /// </summary>
        public Type getEventType(string name)
        {
            foreach (Type type in routes.Keys)
                if (type.Name == name)
                    return type;
            return null;
        }

        public void write(string text)
        {
            foreach (ILanguage language in languages)
                language.write(text);
        }

        public void writeError(string text)
        {
            foreach (ILanguage language in languages)
                language.writeError(text);
        }

        /// <summary>
        /// Queues the event. Unless an event is being processed already, the queue is processed
        /// until it is empty before this returns; an event scheduled meanwhile runs after the one
        /// in progress has completed.
        /// </summary>
        public void schedule(Event evt)
        {
            // What a view schedules in reaction to a replayed event is in the history already.
            if (replaying)
                return;
            queue.Enqueue(evt);
            if (busy)
                return;
            busy = true;
            try
            {
                while (queue.Count > 0)
                {
                    Event next = queue.Dequeue();
                    process(next);
                    if (!isSystemCommand(next))
                        history.record(next);
                }
            }
            catch
            {
                // What is queued may depend on the failed event.
                queue.Clear();
                throw;
            }
            finally
            {
                busy = false;
            }
        }

        private static bool isSystemCommand(Event evt)
        {
            return !(evt is SnapShot) && evt.getSubject() == Patcher.SystemCause;
        }

        private ILanguage route(Event evt)
        {
            if (routes.TryGetValue(evt.GetType(), out ILanguage language))
                return language;
            throw new PatchException("No language handles " + evt.getTypeName());
        }

        /// <summary>
        /// One event's lifecycle; its pre- and post-effects are processed in the same way, each
        /// completely before the next.
        /// </summary>
        private void process(Event evt)
        {
            ILanguage language = route(evt);
            evt.setLanguage(language);
            language.notifyScheduled(evt);
            if (!evt.isPreMigrated())
            {
                language.preMigrate(evt);
                evt.markPreMigrated();
            }
            // Effects may be added while the list is processed, so it is walked by index.
            for (int i = 0; i < evt.getPreEffects().Count; i++)
                process(evt.getPreEffects()[i]);
            if (!evt.isGenerated())
            {
                language.generate(evt);
                evt.markGenerated();
            }
            language.notifyGenerated(evt);
            if (evt is Effect effect)
                for (int i = 0; i < effect.getOperations().Count; i++)
                    patcher.apply(effect.getOperations()[i]);
            language.notifyCommitted(evt);
            if (!evt.isPostMigrated())
            {
                language.postMigrate(evt);
                evt.markPostMigrated();
            }
            for (int i = 0; i < evt.getPostEffects().Count; i++)
                process(evt.getPostEffects()[i]);
            language.notifyCompleted(evt);
        }

        /// <summary>
        /// Undoes the last recorded event and steps the history back one juncture.
        /// </summary>
        public void undo()
        {
            Juncture current = history.getCurrent();
            if (current.getEvent() == null)
            {
                writeError("Nothing to undo");
                return;
            }
            history.setCurrent(current.getPrevious());
            foreach (Event inverse in invert(current.getEvent()))
                process(inverse);
        }

        /// <summary>
        /// Undoes every recorded event back to the beginning, then replays them in order, so that
        /// the model and its views are rebuilt from the history.
        /// </summary>
        public void reconstruct()
        {
            Juncture current = history.getCurrent();
            System.Collections.Generic.List<Event> events = new System.Collections.Generic.List<Event>();
            for (Juncture j = current; j.getEvent() != null; j = j.getPrevious())
                events.Add(j.getEvent());
            foreach (Event evt in events)
                foreach (Event inverse in invert(evt))
                    process(inverse);
            events.Reverse();
            replaying = true;
            try
            {
                foreach (Event evt in events)
                    process(evt);
            }
            finally
            {
                replaying = false;
            }
        }

        /// <summary>
        /// The events that undo the event's whole tree: its post-effects inverted last first, then
        /// the event's own inverse, then its pre-effects inverted last first. Where a language
        /// gives no inverse, the inverted effects stand in its place.
        /// </summary>
        private System.Collections.Generic.List<Event> invert(Event evt)
        {
            System.Collections.Generic.List<Event> before = new System.Collections.Generic.List<Event>();
            System.Collections.Generic.List<Event> after = new System.Collections.Generic.List<Event>();
            for (int i = evt.getPostEffects().Count - 1; i >= 0; i--)
                before.AddRange(invert(evt.getPostEffects()[i]));
            for (int i = evt.getPreEffects().Count - 1; i >= 0; i--)
                after.AddRange(invert(evt.getPreEffects()[i]));
            Event inverse = null;
            ILanguage language = evt.getLanguage();
            if (!isSystemCommand(evt) && language != null)
                inverse = language.invert(evt);
            if (inverse == null)
            {
                before.AddRange(after);
                return before;
            }
            foreach (Event e in before)
                inverse.addPreEffect(e);
            foreach (Event e in after)
                inverse.addPostEffect(e);
            inverse.markPreMigrated();
            inverse.markGenerated();
            inverse.markPostMigrated();
            return new System.Collections.Generic.List<Event> { inverse };
        }
    }
}
