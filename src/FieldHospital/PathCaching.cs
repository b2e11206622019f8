/*
 * Dictionary from an ordered pair of building IDs to a list of ints. PathID and BuildingID compare
 * by value, so keys built from equal names find the same entry.
 */
using System;
using System.Collections.Generic;

namespace FieldHospital{
    public class PathCaching{
        private Dictionary<PathID, List<int>> cache;

        private readonly struct PathID{
            public bool Equals(PathID other){
                return from.Equals(other.from) && to.Equals(other.to);
            }

            public override bool Equals(object obj){
                if(obj is PathID pathId)
                    return Equals(pathId);
                return false;
            }

            public override int GetHashCode(){
                unchecked{
                    // unchecked lets the multiplication overflow and wrap. Equals treats from-to
                    // and to-from as different keys.
                    return (from.GetHashCode()*397)^to.GetHashCode();
                }
            }
            public readonly BuildingID from;
            public readonly BuildingID to;
        }

        private readonly struct BuildingID{
            public readonly string name;
            
            public bool Equals(BuildingID other){
                return name == other.name;
            }

            public override bool Equals(object obj){
                if(obj is BuildingID buildingId)
                    return Equals(buildingId);
                return false;
            }

            public override int GetHashCode(){
                // A null name hashes to 0, and two null names compare equal.
                return name != null ? name.GetHashCode() : 0;
            }
        }
    }
}
