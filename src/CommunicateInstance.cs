/*
 * Shows pooled on-screen notices built from a callback target's parameters, and tracks every live
 * notice in one static list shared by all instances. Assign fills text, image and colour,
 * subscribes to the finish event keyed by the notice text, hides present notices whose types this
 * one hides, finishes one notice when the cap is reached, then adds itself and plays its entry
 * trigger. Finishing goes through OnCommunicateFinish, which either plays Exit and disables the
 * component or returns it to the pool at once. Dispose runs on disable or destroy: it unsubscribes
 * and drops the notice from the list. CanBeSpawned and CountCommunicates read the same list to
 * check duplicates, hiding and per-type counts before a spawn.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Base
{
    public class CommunicateInstance : MonoBehaviour, IAutoPoolable
    {
        /// <summary>
        /// A notice is in this list from Assign until Dispose. The capacity is one above the cap
        /// because Assign checks the cap before it adds the new notice.
        /// </summary>
        private static List<CommunicateInstance> _communicatesPresent =
            new List<CommunicateInstance>( MaxCommunicates + 1 );

        private static readonly int Refresh = Animator.StringToHash("Refresh");
        private static readonly int Exit = Animator.StringToHash("Exit");
        private static readonly int Entry = Animator.StringToHash("Entry");

        /// <summary>
        /// String forms of the same triggers as the hashes above. Exit is set by name when another
        /// notice hides this one, and by hash in OnCommunicateFinish.
        /// </summary>
        private const string TriggerEntry = "Entry";
        private const string TriggerRefresh = "Refresh";
        private const string TriggerExit = "Exit";
        /// <summary>
        /// When Assign finds this many notices present, it finishes one before it adds itself.
        /// </summary>
        private const int MaxCommunicates = 40;

        #region Inspector

        [SerializeField] protected TextFormattable text;
        [SerializeField] private Image image;
        [SerializeField] private GameObject background;

        #endregion

        /// <summary>
        /// Supplies the notice's parameters and receives clicks. OnCommunicateFinish also compares
        /// against it to ignore finish events meant for other notices.
        /// </summary>
        private ICommunicateCallback callbackTarget;

        /// <summary>
        /// The notice text. It is also the key for the finish event subscription and for the
        /// duplicate check in CanBeSpawned.
        /// </summary>
        private string marker;
        /// <summary>
        /// A stay-on-top notice is moved to the last sibling index after every Assign. During
        /// eviction, only the notice at index 0 can be picked while this flag is set.
        /// </summary>
        private bool stayOnTop;
        private int communicateType;

        #region Mono

        private Animator animator;

        protected virtual void Awake()
        {
            animator = GetComponent<Animator>();
        }

        /// <summary>
        /// Setting enabled to false in the exit paths also runs OnDisable, so an exiting notice
        /// leaves the list and the event before its animation ends.
        /// </summary>
        protected virtual void OnDisable()
        {
            Dispose();
        }

        protected virtual void OnDestroy()
        {
            Dispose();
        }

        /// <summary>
        /// The list removal is guarded, so the repeated calls from OnDisable, OnDestroy and Remove
        /// leave the list consistent.
        /// </summary>
        private void Dispose()
        {
            if ( !string.IsNullOrEmpty( marker ) )
            {
                Events.Generic.Communicate.OnFinish.Unsubscribe( marker, OnCommunicateFinish );
            }

            if ( _communicatesPresent.Contains( this ) )
            {
                _communicatesPresent.Remove( this );
            }
        }

        #endregion

        public PoolableObject Poolable { get; private set; }

        public void AssignPoolable( PoolableObject poolable )
        {
            Poolable = poolable;
        }

        /// <summary>
        /// Re-enables the component before handing it back to the pool, then clears its
        /// subscription and list entry.
        /// </summary>
        private void Remove()
        {
            this.enabled = true;
            ObjectPool.ReturnToPool( Poolable );
            Dispose();
        }

        /// <summary>
        /// Returns false if a present notice has the same text, or if a present notice of another
        /// type lists the candidate's type in its hide list. Example: present notice of type 1
        /// hiding {2}; a type-2 candidate gets false, and a type-1 candidate with different text
        /// gets true.
        /// </summary>
        public static bool CanBeSpawned( ICommunicateCallback callbackTarget )
        {
            if ( _communicatesPresent == null || _communicatesPresent.Count == 0 )
            {
                return true;
            }

            foreach ( var communicate in _communicatesPresent )
            {
                if ( communicate.marker == callbackTarget.Param.Communicate )
                {
                    return false;
                }

                // Notices of the same type never block each other through the hide list, only
                // through equal text.
                if ( communicate.callbackTarget.Param.CommunicateType != callbackTarget.Param.CommunicateType && communicate.callbackTarget.Param.HidesCommunicates != null )
                {
                    foreach ( var hidesType in communicate.callbackTarget.Param.HidesCommunicates )
                    {
                        if ( hidesType == callbackTarget.Param.CommunicateType )
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Counts by the type captured in Assign. Returns 0 when the list is empty.
        /// </summary>
        public static int CountCommunicates( int type )
        {
            if ( _communicatesPresent == null )
            {
                return 0;
            }

            int count = 0;

            foreach ( var communicate in _communicatesPresent )
            {
                if ( communicate.communicateType == type )
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// The steps run in a fixed order: hide, then evict, then add. Because the new notice is
        /// added last, it is never hidden or evicted by its own Assign.
        /// </summary>
        public virtual void Assign( ICommunicateCallback callbackTarget )
        {
            this.callbackTarget = callbackTarget;
            this.marker = callbackTarget.Param.Communicate;
            this.stayOnTop = callbackTarget.Param.StayOnTop;
            this.communicateType = this.callbackTarget.Param.CommunicateType;

            if ( text != null )
            {
                text.SetText( callbackTarget.Param.Communicate );
            }

            if ( image != null && callbackTarget.Param.Image != null )
            {
                image.sprite = callbackTarget.Param.Image;
            }

            if ( image != null )
            {
                image.color = callbackTarget.Param.CommunicateColor;
            }

            // Keyed by text, so a finish event for that text reaches every notice subscribed under
            // it. OnCommunicateFinish then drops the calls whose callback target differs.
            Events.Generic.Communicate.OnFinish.Subscribe( marker, OnCommunicateFinish );

            // Hides present notices whose type is in this one's hide list: animated ones play
            // Exit, the rest finish at once. Walked from the end, as each hidden one leaves the list.
            if ( this.callbackTarget.Param.HidesCommunicates != null && this.callbackTarget.Param.HidesCommunicates.Count > 0 )
            {
                for ( int i = _communicatesPresent.Count - 1; i >= 0; i-- )
                {
                    var present = _communicatesPresent[i];
                    bool found = false;
                    foreach ( var hidesType in this.callbackTarget.Param.HidesCommunicates )
                    {
                        if ( hidesType == present.communicateType )
                        {
                            found = true;
                            break;
                        }
                    }

                    if ( !found )
                    {
                        continue;
                    }

                    // Animated notices are not routed through OnCommunicateFinish here, so their
                    // Param.Callback does not run. Notices without an animator go through it and
                    // do run their callback.
                    if ( present.animator )
                    {
                        present.animator.SetTrigger( TriggerExit );
                        present.enabled = false;
                    }
                    else
                    {
                        present.OnCommunicateFinish( present.marker, present.callbackTarget );
                    }
                }
            }

            // The search starts at index 1 and takes the first entry that is not stay-on-top.
            // Index 0 is the fallback without being checked. Examples: [A, B], both ordinary,
            // finishes B; [A, B(top)] finishes A; [A(top), B(top)] finishes A.
            if ( _communicatesPresent.Count >= MaxCommunicates )
            {
                CommunicateInstance toRemove = _communicatesPresent[0];
                for ( int i = 1; i < _communicatesPresent.Count; i++ )
                {
                    if ( !_communicatesPresent[i].stayOnTop )
                    {
                        toRemove = _communicatesPresent[i];
                        break;
                    }
                }

                toRemove.OnCommunicateFinish( toRemove.marker, toRemove.callbackTarget );
            }

            _communicatesPresent.Add( this );
            // Each stay-on-top notice is moved to the last sibling in list order. They end up
            // above the others, with the most recently added one topmost.
            foreach ( var present in _communicatesPresent )
            {
                if ( present.stayOnTop )
                {
                    present.gameObject.transform.SetSiblingIndex( present.gameObject.transform.parent.childCount - 1 );
                }
            }

            // Opening rebuilds the layouts and fires Refresh before the Entry trigger below.
            ToggleOpen( true );

            if ( animator )
            {
                animator.SetTrigger( Entry );
            }
        }

        /// <summary>
        /// Reports the click with the notice text. With AutoEnd set, the notice then finishes
        /// itself.
        /// </summary>
        public void OnClick()
        {
            this.callbackTarget.OnCallback( marker );

            if ( callbackTarget.Param.AutoEnd )
            {
                OnCommunicateFinish( marker, callbackTarget );
            }
        }

        /// <summary>
        /// Handles both the finish event and direct calls. Param.Callback runs after the exit has
        /// started, on both the animated and the pooled path.
        /// </summary>
        private void OnCommunicateFinish( string marker, ICommunicateCallback callbackTarget )
        {
            if ( callbackTarget != this.callbackTarget )
            {
                return;
            }

            Events.Generic.Communicate.OnFinish.Unsubscribe( this.marker, OnCommunicateFinish );
            
            if ( animator )
            {
                animator.SetTrigger( Exit );
                this.enabled = false;
            }
            else
            {
                Remove();
            }

            this.callbackTarget.Param.Callback?.Invoke();
        }

        /// <summary>
        /// Rebuilds the background, then the notice, then its parent, so each rebuilt size is in
        /// place before the enclosing layout is rebuilt. Refresh fires only when opening.
        /// </summary>
        private void ToggleOpen( bool open )
        {
            background.SetActive( open );
            LayoutRebuilder.ForceRebuildLayoutImmediate( background.transform as RectTransform );
            LayoutRebuilder.ForceRebuildLayoutImmediate( transform as RectTransform );
            LayoutRebuilder.ForceRebuildLayoutImmediate( transform.parent as RectTransform );

            if ( open && animator )
            {
                animator.SetTrigger(Refresh);
            }
        }

        /// <summary>
        /// Notices that were disabled to play their exit have already left the list, so they are
        /// not toggled.
        /// </summary>
        public static void ToggleOpenAll( bool open )
        {
            if ( _communicatesPresent == null )
            {
                return;
            }

            foreach ( var communicate in _communicatesPresent )
            {
                communicate.ToggleOpen( open );
            }
        }
    }
}
