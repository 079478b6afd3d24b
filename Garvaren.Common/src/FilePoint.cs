/*
 * Pairs a file path with a line number as an immutable value whose equality, hash and "path:line"
 * text all come from both fields, so equal points can serve as dictionary keys.
 */
using System;
using System.IO;

namespace Garvaren.Common
{
    public class FilePoint : ICloneable
    {
        #region Constrcutors
        
        public FilePoint( string path, int line )
        {
            this.path = path;
            this.line = line;
        }
        #endregion

        private string  path;
        private int     line;

        #region Public Properties

        public string Path
        {
            get
            {
                return this.path;
            }
        }
        public int LineNumber
        {
            get
            {
                return this.line;
            }
        }
        #endregion////////////////////////////////////////////////// Public Properties//

        #region ICloneable Members

        public object Clone()
        {
            return new FilePoint( this.path.Clone() as string, this.line );
        }

        #endregion
        #region Object Overrides

        public override bool Equals( object obj )
        {
            // A null or non-FilePoint argument gives false; otherwise the path must match by
            // ordinal string equality and the line number exactly.
            FilePoint _point = obj as FilePoint;

            return ( _point != null && ( _point.path.Equals( this.path ) && _point.line == this.line ) );
        }

        public override int GetHashCode()
        {
            // XOR of both field hashes keeps equal points on equal hashes, as Equals requires.
            return this.line.GetHashCode() ^ this.path.GetHashCode();
        }


        public override string ToString()
        {
            return this.path + ":" + this.line;
        }
        #endregion////////////////////////////////////////////////// Object Overrides//
    }
}
