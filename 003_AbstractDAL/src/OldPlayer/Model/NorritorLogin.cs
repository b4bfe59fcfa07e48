/*
 * Holds one login record as a serializable data object with no logic of its own. Each underscore
 * field sits behind a public property of the same name, and Email, FirstName, UserName and
 * UserType pass straight through to e, f, un and ut. Each of those four values can therefore be
 * read or written under two names. The remaining scalar properties and the list properties keep
 * their own storage, and the lists start empty on construction. No member validates, copies or
 * checks input, so null strings and replacement lists are stored exactly as given.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization.Json;


namespace AbstractDAL.OldPlayer.Model
{
    /// <summary>
    /// [Serializable] marks every instance field for runtime serialization, private ones included.
    /// Renaming or removing a field therefore changes the serialized shape and can break reading
    /// data written before the change.
    /// </summary>
    [Serializable]
    public class NorritorLogin
    {
        /// <summary>
        /// Hiding the field from debugger windows avoids showing each value twice, since the
        /// matching public property already displays it. The attribute only affects debugging, not
        /// serialization or behaviour.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _e;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _i;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _m;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _f;

        /// <summary>
        /// Bool fields start as false and string fields as null until a setter runs. Nothing in
        /// this class assigns them any other starting value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _uem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _a;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _lc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _dd;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _ud;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _vm;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _un;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _mi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _li;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ut;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _uff;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _usp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _uofm;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _ulpm;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _uclb;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _ulsl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _dd1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _dd2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _dd3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _pd;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _pdd;

        /// <summary>
        /// Email reads and writes through this property, so a change made under either name is seen
        /// under the other. Both names share the single _e field.
        /// </summary>
        public string e
        {
            get
            {
                return this._e;
            }
            set
            {
                this._e = value;
            }
        }

        public string i
        {
            get
            {
                return this._i;
            }
            set
            {
                this._i = value;
            }
        }

        public string m
        {
            get
            {
                return this._m;
            }
            set
            {
                this._m = value;
            }
        }

        /// <summary>
        /// FirstName is a second name for this value and forwards to this property in both
        /// directions.
        /// </summary>
        public string f
        {
            get
            {
                return this._f;
            }
            set
            {
                this._f = value;
            }
        }

        public bool uem
        {
            get
            {
                return this._uem;
            }
            set
            {
                this._uem = value;
            }
        }

        public bool a
        {
            get
            {
                return this._a;
            }
            set
            {
                this._a = value;
            }
        }

        public string lid
        {
            get
            {
                return this._lid;
            }
            set
            {
                this._lid = value;
            }
        }

        public bool lc
        {
            get
            {
                return this._lc;
            }
            set
            {
                this._lc = value;
            }
        }

        /// <summary>
        /// dd, dd1, dd2 and dd3 are four independent fields with no link between them. Setting one
        /// leaves the other three unchanged.
        /// </summary>
        public bool dd
        {
            get
            {
                return this._dd;
            }
            set
            {
                this._dd = value;
            }
        }

        public bool ud
        {
            get
            {
                return this._ud;
            }
            set
            {
                this._ud = value;
            }
        }

        public bool vm
        {
            get
            {
                return this._vm;
            }
            set
            {
                this._vm = value;
            }
        }

        /// <summary>
        /// UserName forwards to this property, so both names read and write the same _un field.
        /// </summary>
        public string un
        {
            get
            {
                return this._un;
            }
            set
            {
                this._un = value;
            }
        }

        public string mi
        {
            get
            {
                return this._mi;
            }
            set
            {
                this._mi = value;
            }
        }

        public string li
        {
            get
            {
                return this._li;
            }
            set
            {
                this._li = value;
            }
        }

        /// <summary>
        /// UserType forwards here. Assigning null through either name stores null, because neither
        /// setter checks its input.
        /// </summary>
        public string ut
        {
            get
            {
                return this._ut;
            }
            set
            {
                this._ut = value;
            }
        }

        public bool uff
        {
            get
            {
                return this._uff;
            }
            set
            {
                this._uff = value;
            }
        }

        public bool usp
        {
            get
            {
                return this._usp;
            }
            set
            {
                this._usp = value;
            }
        }

        public bool uofm
        {
            get
            {
                return this._uofm;
            }
            set
            {
                this._uofm = value;
            }
        }

        public bool ulpm
        {
            get
            {
                return this._ulpm;
            }
            set
            {
                this._ulpm = value;
            }
        }

        public bool uclb
        {
            get
            {
                return this._uclb;
            }
            set
            {
                this._uclb = value;
            }
        }

        public bool ulsl
        {
            get
            {
                return this._ulsl;
            }
            set
            {
                this._ulsl = value;
            }
        }

        public bool dd1
        {
            get
            {
                return this._dd1;
            }
            set
            {
                this._dd1 = value;
            }
        }

        public bool dd2
        {
            get
            {
                return this._dd2;
            }
            set
            {
                this._dd2 = value;
            }
        }

        public bool dd3
        {
            get
            {
                return this._dd3;
            }
            set
            {
                this._dd3 = value;
            }
        }

        public bool pd
        {
            get
            {
                return this._pd;
            }
            set
            {
                this._pd = value;
            }
        }

        public bool pdd
        {
            get
            {
                return this._pdd;
            }
            set
            {
                this._pdd = value;
            }
        }

        /// <summary>
        /// The constructor body is empty. By the time it runs, the list initializers below have
        /// already given each instance its own empty lists, while every field still holds its
        /// default value.
        /// </summary>
        public NorritorLogin()
        {
        }

        /// <summary>
        /// Because Email wraps e rather than _e directly, any logic later added to e's getter or
        /// setter also applies to Email.
        /// </summary>
        public string Email
        {
            get
            {
                return this.e;
            }
            set
            {
                this.e = value;
            }
        }

        /// <summary>
        /// Setting FirstName to "Ann" makes f return "Ann" too, since both go through _f.
        /// </summary>
        public string FirstName
        {
            get
            {
                return this.f;
            }
            set
            {
                this.f = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through with no trimming or case change, so the value is stored as
        /// given.
        /// </summary>
        public string UserName
        {
            get
            {
                return this.un;
            }
            set
            {
                this.un = value;
            }
        }

        /// <summary>
        /// This property forwards to ut with no conversion, so any string, including empty or null,
        /// is kept.
        /// </summary>
        public string UserType
        {
            get
            {
                return this.ut;
            }
            set
            {
                this.ut = value;
            }
        }

        /// <summary>
        /// From here on, each auto-property has its own storage and is not tied to any of the
        /// short-named fields above.
        /// </summary>
        public string MembershipNo { get; set; }
        public string userPhoneNo { get; set; }
        public string Activation { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Defaults to false until set, like the bool fields above.
        /// </summary>
        public bool isQuiz { get; set; }
        /// <summary>
        /// Defaults to 0.0 until set. The class never computes it from the lists below, so it can
        /// disagree with their contents.
        /// </summary>
        public double GrandTotalPrice { get; set; }
        /// <summary>
        /// The initializer gives every new instance a separate empty list, so callers can Add
        /// without a null check. The public setter can still replace the list with null or with a
        /// list shared by another object.
        /// </summary>
        public List<string> Module { get; set; } = new List<string>();
        /// <summary>
        /// Subject and UserModules hold the same element type but are separate lists. Nothing in
        /// this class copies items between them or keeps them in step.
        /// </summary>
        public List<Subject> Subject { get; set; } = new List<Subject>();
        public List<Subject> UserModules { get; set; } = new List<Subject>();
        /// <summary>
        /// ModuleNameList and SubjectNameList are independent of Module and Subject. Adding to one
        /// list does not update the matching name list.
        /// </summary>
        public List<string> ModuleNameList { get; set; } = new List<string>();
        public List<string> SubjectNameList { get; set; } = new List<string>();
        /// <summary>
        /// This list starts empty like the others, and its contents are whatever callers add or
        /// assign.
        /// </summary>
        public List<Bookmark> Bookmark { get; set; } = new List<Bookmark>();
    }
}
