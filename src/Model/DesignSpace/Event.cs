/*
 * Base of every design-space event. Each event keeps two lists of follow-on events, before and
 * after it, and adding to either list also sets the added event's cause to this one, so effects
 * can be traced back upward. Three one-way flags mark whether the event was generated and whether
 * it was migrated before or after; nothing here clears them once set. Subclasses supply the
 * subject the event acts on, the visitor dispatch and the languageType they belong to.
 */
using System;
using Delta.Model.BaseType;
using Delta.Runtime;

namespace Delta.Model.DesignSpace
{
    public abstract class Event
    {
        private readonly List<Event> preEffects;
        private readonly List<Event> postEffects;
        /// <summary>
        /// Stays null unless setCause runs, directly or through addPreEffect or addPostEffect on
        /// another event.
        /// </summary>
        private Event cause;
        
        private bool bGenerated;
        private bool bPreMigrated;
        private bool bPostMigrated;
        
        private Location loc;
        
        private ILanguage language;
        /// <summary>
        /// Set by subclass constructors; the REPL commands each set it to typeof(Language).
        /// </summary>
        protected Type languageType;
        
        protected Event()
        {
            preEffects = new List<Event>();
            postEffects = new List<Event>();
            bGenerated = false;
            bPreMigrated = false;
            bPostMigrated = false;
        }

        public ILanguage getLanguage()
        {
            return language;
        }

        public void setLanguage(ILanguage language)
        {
            this.language = language;
        }

        public Type getLanguageType()
        {
            return languageType;
        }
        
        public void markGenerated()
        {
            bGenerated = true;
        }

        public bool isGenerated()
        {
            return bGenerated;
        }

        public void markPreMigrated()
        {
            bPreMigrated = true;
        }

        public bool isPreMigrated()
        {
            return bPreMigrated;
        }

        public void markPostMigrated()
        {
            bPostMigrated = true;
        }

        public bool isPostMigrated()
        {
            return bPostMigrated;
        }

        public Location getLocation()
        {
            return loc;
        }

        public void setLocation(Location loc)
        {
            this.loc = loc;
        }
        
        public List<Event> getPreEffects()
        {
            return preEffects;
        }

        public void addPreEffect(Event preEffect)
        {
            preEffects.Add(preEffect);
            // Linking back keeps getCause in step with the list; an event added under two parents
            // keeps only the last one as its cause.
            preEffect.setCause(this);
        }

        public void addPostEffect(Event postEffect)
        {
            postEffects.Add(postEffect);
            postEffect.setCause(this);
        }

        public List<Event> getPostEffects()
        {
            return postEffects;
        }

        public void setCause(Event causeEvent)
        {
            this.cause = causeEvent;
        }

        public Event getCause()
        {
            return cause;
        }

        /// <summary>
        /// Returns the runtime class name, for example "SnapShot" for a SnapShot instance, not
        /// "Event".
        /// </summary>
        public string getTypeName()
        {
            return GetType().Name;
        }

        public abstract IMetaObject getSubject();

        public abstract void accept(IVisitor visitor);
    }
}
