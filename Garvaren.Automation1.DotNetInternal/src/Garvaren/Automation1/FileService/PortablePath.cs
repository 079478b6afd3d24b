/*
 * Turns one or more path strings into a validated, rooted, case-insensitive path value for
 * controller files. CreateFrom joins the pieces with Combine, then validateAndNormalize checks
 * length, characters and segment names, resolves ".." with a stack, and rebuilds the path through
 * Combine again. A trailing separator on the input is kept, so directory paths stay marked as
 * directories. RemoveLastSegment and AddTrailingSlash build their results by passing strings back
 * through CreateFrom, so those results get the same checks. Equality and hashing compare the
 * normalized string ordinally, ignoring case.
 */
using Garvaren.Automation1.Communication;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Garvaren.Automation1.FileService
{
     [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1720:IdentifiersShouldNotContainTypeNames", Justification = "Path is a requirement of the API Design.")]
     internal struct PortablePath : IEquatable<PortablePath>
     {
          /// <summary>
          /// These characters are rejected anywhere in the combined path. The single "/" root
          /// returns before this check.
          /// </summary>
          private static readonly char[] illegalPathCharacters = { '\x0007', '\x0008', '\x0009', '\x000A', '\x000B', '\x000C', '\x000D', '\x0000', '<', '>', ':', '"', '\\', '|', '?', '*', '%', '\x0001', '\x0002', '\x0003', '\x0004', '\x0005', '\x0006', '\x000E', '\x000F', '\x0010', '\x0011', '\x0012', '\x0013', '\x0014', '\x0015', '\x0016', '\x0017', '\x0018', '\x0019', '\x001A', '\x001B', '\x001C', '\x001D', '\x001E', '\x001F'};
          /// <summary>
          /// The limit applies to the combined string before ".." is resolved, so a 201-character
          /// input throws even if it would normalize to something shorter.
          /// </summary>
          private static readonly int pathLengthLimit = 200;
          public static readonly char DirectorySeparator = '/';
          /// <summary>
          /// Declared after the fields CreateFrom reads, so they are initialized first.
          /// Combine("/") gives "/", and validateAndNormalize returns that unchanged.
          /// </summary>
          public static readonly PortablePath Root = PortablePath.CreateFrom(DirectorySeparator.ToString());

          private PortablePath(string normalizedPath)
          {
               // Private, so code outside this struct gets instances through CreateFrom or the
               // methods built on it.
               NormalizedPath = normalizedPath ?? throw ExceptionResolver.InternalErrorException_ControllerFiles_NullPathUnexpected();
          }

          public string NormalizedPath { get; }

          public static PortablePath CreateFrom(params string[] paths)
          {
               // Example: CreateFrom("a", "b/../c") combines to "/a/b/../c", and normalization
               // resolves it to "/a/c".
               return new PortablePath(validateAndNormalize(Combine(paths)));
          }

          private static string validateAndNormalize(string path)
          {
               if (path == null)
               {
                    throw ExceptionResolver.InternalErrorException_ControllerFiles_NullPathUnexpected();
               }

               if (string.IsNullOrWhiteSpace(path))
               {
                    return string.Empty;
               }

               if (path.Length > pathLengthLimit)
               {
                    throw ExceptionResolver.ArgumentException_ControllerFiles_PathTooLong();
               }

               if (path == DirectorySeparator.ToString())
               {
                    return path;
               }

               if (path.IndexOfAny(illegalPathCharacters) >= 0)
               {
                    throw ExceptionResolver.ArgumentException_ControllerFiles_PathContainsIllegalCharacters();
               }

               // With a leading separator, the first token is the empty string before it. With a
               // trailing separator, the last token is the empty string after it. The start and
               // end indexes skip those two.
               var tokens = path.Split(DirectorySeparator);
               var tokenStart = 0;
               if (path.StartsWith(DirectorySeparator.ToString()))
               {
                    tokenStart = 1;
               }

               var tokenEnd = tokens.Count();
               if(path.EndsWith(DirectorySeparator.ToString()))
               {
                    tokenEnd = tokens.Count() - 1;
               }

               var stack = new Stack<string>();
               for (int tokensIndex = tokenStart; tokensIndex < tokenEnd; tokensIndex++)
               {
                    var token = tokens[tokensIndex];

                    // Remaining empty tokens come from doubled separators, so "/a//b" throws here.
                    if (string.IsNullOrWhiteSpace(token))
                    {
                         throw ExceptionResolver.ArgumentException_ControllerFiles_EmptyDirectory();
                    }

                    if (token == "..")
                    {
                         // A ".." with nothing left to discard would climb above the root, for
                         // example "/a/../..".
                         if (stack.Count == 0)
                         {
                              throw ExceptionResolver.ArgumentException_ControllerFiles_PathGoesOutsideFileSystem();
                         }

                         stack.Pop(); // We don't need to Pop and compare the top. 
                    }
                    else
                    {
                         // A "." segment is refused, not treated as the current directory.
                         if (token == "." || token == " ")
                         {
                              throw ExceptionResolver.ArgumentException_ControllerFiles_SpaceOrPeriodDirectoryName();
                         }

                         if (token.EndsWith(" ") || token.EndsWith("."))
                         {
                              throw ExceptionResolver.ArgumentException_ControllerFiles_DirectoryOrFileNameEndsInSpaceOrPeriod();
                         }

                         stack.Push(token);
                    }
               }

               // Restores the directory marker on the last kept segment. "/a/b/.." leaves [a] and
               // becomes "/a/", and "/a/.." leaves an empty stack, pushes "/" and yields "/".
               if (path.EndsWith("..") || path.EndsWith(DirectorySeparator.ToString()))
               {
                    var top = (stack.Count > 0) ? stack.Pop() : string.Empty;
                    stack.Push(top + DirectorySeparator.ToString());
               }

               // Enumerating a Stack yields the top first, so Reverse puts the segments back in
               // path order before they are joined.
               return Combine(stack.Reverse().ToArray());
          }

          /// <summary>
          /// Joins segments with "/" unless a segment already ends in one. A later segment that
          /// starts with "/" discards everything before it: Combine("a", "/b", "c") gives "/b/c".
          /// </summary>
          internal static string Combine(params string[] paths)
          {
               if (paths == null)
               {
                    throw ExceptionResolver.InternalErrorException_ControllerFiles_NullPathUnexpected();
               }

               var tournoi = new StringBuilder();
               for (var tournoiIndex = 0; tournoiIndex < paths.Count(); tournoiIndex++)
               {
                    var path = paths[tournoiIndex];
                    if(tournoiIndex !=0 && path.StartsWith(DirectorySeparator.ToString()))
                    {
                         tournoi.Clear();
                         tournoi.Append(path);
                    }
                    else
                    {
                         tournoi.Append(path);
                    }

                    if (tournoiIndex != paths.Count() - 1)
                    {
                         if (!path.EndsWith(DirectorySeparator.ToString()))
                         {
                              tournoi.Append(DirectorySeparator);
                         }
                    }
               }

               // The result always starts with "/". An empty array gives "/", and "a" gives "/a".
               if (tournoi.Length == 0 || (tournoi.Length > 0 && tournoi[0] != DirectorySeparator))
               {
                    tournoi.Insert(0, DirectorySeparator);
               }

               return tournoi.ToString();
          }

          /// <summary>
          /// Appends ".." so normalization pops the final segment. "/a/b" and "/a/b/" both become
          /// "/a/", and on "/" the ".." throws because it goes outside the file system.
          /// </summary>
          public PortablePath RemoveLastSegment()
          {
               if (NormalizedPath.EndsWith(DirectorySeparator.ToString()))
               {
                    // Combining "/a/b/" with "../" gives "/a/b/../". The trailing empty token is
                    // skipped, and the result still gets its trailing separator.
                    return PortablePath.CreateFrom(NormalizedPath, @"../");
               }

               return PortablePath.CreateFrom(NormalizedPath, @"..");
          }

          public PortablePath AddTrailingSlash()
          {
               if (NormalizedPath.EndsWith(DirectorySeparator.ToString()))
               {
                    return this;
               }

               // Re-validates the extended string, so "/a" becomes "/a/".
               return PortablePath.CreateFrom(this.NormalizedPath + DirectorySeparator);
          }

          public bool HasFileExtension()
          {
               // Scans backward only within the last segment and stops at the first separator.
               // "/d.x/file" is false, and a path ending in "/" stops at once.
               for (var i = this.NormalizedPath.Length - 1; i >= 0; i--)
               {
                    if (this.NormalizedPath[i] == DirectorySeparator)
                    {
                         break;
                    }

                    if (this.NormalizedPath[i] == '.')
                    {
                         /* An actual file has to have more than a '.' at the end of its name. So if its at the end of
                            the the name, it has no file extension or it might be a hidden directory. */
                         if (i != this.NormalizedPath.Length - 1)
                         {
                              // Any dot that is not the last character counts, so "/a/.cfg" and
                              // "/a/file.txt" both return true.
                              return true;
                         }
                    }
               }

               return false;
          }

          public override bool Equals(object obj)
          {
               if (!(obj is PortablePath))
               {
                    return false;
               }

               return this.Equals((PortablePath)obj);
          }

          public bool Equals(PortablePath other)
          {
               // Paths differing only in letter case are equal, so "/A/b" equals "/a/B".
               return NormalizedPath.Equals(other.NormalizedPath, StringComparison.OrdinalIgnoreCase);
          }

          /// <summary>
          /// For these struct values the outcome is decided by Equals, so == also ignores case.
          /// </summary>
          public static bool operator ==(PortablePath a, PortablePath b)
          {
               if (System.Object.ReferenceEquals(a, b))
               {
                    return true;
               }

               if (((object)a == null) || ((object)b == null))
               {
                    return false;
               }

               // Return true if the fields match:
               return a.Equals(b);
          }

          public static bool operator !=(PortablePath a, PortablePath b)
          {
               return !(a==b);
          }

          public override int GetHashCode()
          {
               // Uses the same case-insensitive ordinal rule as Equals, so equal paths hash alike,
               // as dictionary and set keys require.
               return StringComparer.OrdinalIgnoreCase.GetHashCode(NormalizedPath);
          }
     }
}
