/*
 * Describes one latch, which is either a register, a bit field within a register, or a software
 * value, by naming its group, register and bit span. Its identity rests entirely on Name: hashing,
 * equality, the == and != operators, ordering and LatchDefComparer all compare Name alone. Two
 * definitions with the same composed name but different bits or sizes therefore count as equal and
 * sort together.
 */
using System;
using System.Collections.Generic;

namespace Agilent.ObtPhysics
{
    public class LatchDef : IComparable, IComparable<LatchDef>
    {
        /// <summary>
        /// A single shared default instance returned by Empty, so every caller of Empty gets the
        /// same object.
        /// </summary>
        private static LatchDef s_empty = new LatchDef();

        public LatchDef()
        {
            Name = "";
            BitFieldName = "";
            GroupName = "";
            RegisterName = "";
            AccessType = LatchAccessType.Buffer ;
            StartBit = 0;
            SizeInBits = 0;
            ElementNum = 0;
            LatchType = LatchType.Register;
        }

        public LatchDef(string name)
        {
            Name = name;
            BitFieldName = "";
            GroupName = "";
            RegisterName = "";
            AccessType = LatchAccessType.Buffer;
            StartBit = 0;
            SizeInBits = 0;
            ElementNum = 0;
            LatchType = LatchType.Register;
        }

        /// <summary>
        /// Name is composed from regName and name according to latchType. For example, regName "R"
        /// with name "F" gives "R-F" for BitField, "R-F" for Register, "R" for Register when name
        /// is empty, and "F" for Software.
        /// </summary>
        public LatchDef(string name, string groupName, string regName,
            LatchAccessType access, int startBit, int sizeInBits, int elementNum,
            LatchType latchType)
        {
            // Any LatchType value not handled here leaves Name at its default of null, while the
            // other properties are still assigned below.
            switch (latchType)
            {
                case LatchType.Register:
                    if (string.IsNullOrEmpty(name))
                    {
                        Name = regName;
                    }
                    else
                    {
                        Name = string.Format("{0}-{1}", regName, name);
                    }
                    break;
                case LatchType.BitField:
                    Name = string.Format("{0}-{1}", regName, name);
                    break;
                case LatchType.Software:
                    Name = name;
                    break;
            }
            // BitFieldName keeps the raw name argument, even for Register and Software latches
            // whose Name is composed differently.
            BitFieldName = name;
            GroupName = groupName;
            RegisterName = regName;
            AccessType = access;
            StartBit = startBit;
            SizeInBits = sizeInBits;
            ElementNum = elementNum;
            LatchType = latchType;
        }

        public string Name
        {
            get;
            private set;
        }

        public string BitFieldName
        {
            get;
            private set;
        }

        public string GroupName
        {
            get;
            private set;
        }

        public string RegisterName
        {
            get;
            private set;
        }

        public LatchAccessType AccessType
        {
            get;
            private set;
        }

        public int StartBit
        {
            get;
            private set;
        }

        public int SizeInBits
        {
            get;
            private set;
        }

        public int ElementNum
        {
            get;
            private set;
        }

        public LatchType LatchType
        {
            get;
            private set;
        }

        /// <summary>
        /// The hash uses Name alone, which matches Equals, so equal definitions land in the same
        /// hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // Requires an exact runtime type match, so an instance of a subclass never equals a
            // plain LatchDef, even when the names agree.
            if (this.GetType() != obj.GetType()) return false;

            LatchDef rhs = (LatchDef)obj;
            return (this.Name.Equals(rhs.Name));
        }

        /// <summary>
        /// Object.Equals handles null on both sides: two nulls compare equal, one null compares
        /// unequal, and otherwise this class's Equals is called.
        /// </summary>
        public static bool operator ==(LatchDef item1, LatchDef item2)
        {
            return Object.Equals(item1, item2);
        }

        public static bool operator !=(LatchDef item1, LatchDef item2)
        {
            return !(item1 == item2);
        }

        public override string ToString()
        {
            return (Name);
        }

        static public LatchDef Empty
        {
            get { return s_empty; }
        }

        int IComparable.CompareTo(object obj)
        {
            return ((IComparable<LatchDef>)this).CompareTo((LatchDef)obj);
        }

        /// <summary>
        /// Ordering is the string comparison of the two names, which uses the current culture's
        /// rules rather than ordinal ordering.
        /// </summary>
        int IComparable<LatchDef>.CompareTo(LatchDef rhs)
        {
            return (Name.CompareTo(rhs.Name));
        }
    }

    /// <summary>
    /// Sorts LatchDef instances by Name by delegating to x's CompareTo, so it orders them exactly
    /// as the IComparable implementation does.
    /// </summary>
    public class LatchDefComparer : IComparer<LatchDef>
    {
        public int Compare(LatchDef x, LatchDef y)
        {
            return (((IComparable<LatchDef>)x).CompareTo(y));
        }
    }

}
