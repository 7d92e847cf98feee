/*
 * Wraps one member reference, Member, and turns the descriptors of its type into ParameterInfo
 * values. That type comes from SnbK7x9M98() when Member is a BoundMember, and from casting Member
 * itself otherwise. GetParameters builds on CollectParameterObjects, and MatchesTarget uses
 * ContainsParameter to test a SyncCutoff. Equals and GetHashCode both defer to Member, so equal
 * sets hash alike.
 */
using System;
using System.Runtime.CompilerServices;
namespace Binding.Members
{
  internal partial class MemberSet : STeX0HGBjJvTKox7CA5.MemberBase
  {
    internal readonly AL2c2Pl6nyRnF7WVhW.MemberRef Member;
    [MethodImpl(MethodImplOptions.NoInlining)]
    private object[] CollectParameterObjects()
    {
      IlFluHNdQb53SYPYDEU.TypeInfo type;
      if (this.Member is e2mfpGrijD8l5HKTBVk.BoundMember)
        type = ((e2mfpGrijD8l5HKTBVk.BoundMember) this.Member).SnbK7x9M98();
      else
        type = (IlFluHNdQb53SYPYDEU.TypeInfo) this.Member;
      KLF8NaNxYnAyb3O3Jq7.MemberDescriptor[] descriptors = type.ACjlEYHVqX();
      // Two passes keep the array exactly sized: the first counts descriptors whose c2hlMa9DjG()
      // is 4, and the second fills them in the same order. For codes 4, 1, 4 the result has two
      // entries.
      int count = 0;
      for (int index = 0; index != descriptors.Length; ++index)
      {
        if (descriptors[index].c2hlMa9DjG() == 4)
          ++count;
      }
      object[] objArray = new object[count];
      int next = 0;
      for (int index = 0; index != descriptors.Length; ++index)
      {
        if (descriptors[index].c2hlMa9DjG() == 4)
          objArray[next++] = DFDb3OrJxVe10EgPPVh.ParameterInfo.NaIOgv4Fod(descriptors[index].Name);
      }
      return objArray;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DFDb3OrJxVe10EgPPVh.ParameterInfo[] GetParameters()
    {
      object[] objArray = this.CollectParameterObjects();
      int length = 0;
      // Only elements that pass the is test are kept, so a null from NaIOgv4Fod is dropped rather
      // than copied; with three objects of which one is null, length ends at 2.
      for (int index = 0; index != objArray.Length; ++index)
      {
        if (objArray[index] is DFDb3OrJxVe10EgPPVh.ParameterInfo)
          ++length;
      }
      DFDb3OrJxVe10EgPPVh.ParameterInfo[] parameters = new DFDb3OrJxVe10EgPPVh.ParameterInfo[length];
      int next = 0;
      for (int index = 0; index != objArray.Length; ++index)
      {
        if (objArray[index] is DFDb3OrJxVe10EgPPVh.ParameterInfo)
          parameters[next++] = (DFDb3OrJxVe10EgPPVh.ParameterInfo) objArray[index];
      }
      return parameters;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool ContainsParameter(DFDb3OrJxVe10EgPPVh.ParameterInfo parameter, IlFluHNdQb53SYPYDEU.TypeInfo type)
    {
      KLF8NaNxYnAyb3O3Jq7.MemberDescriptor[] descriptors = type.ACjlEYHVqX();
      for (int index = 0; index != descriptors.Length; ++index)
      {
        KLF8NaNxYnAyb3O3Jq7.MemberDescriptor descriptor = descriptors[index];
        if (descriptor.c2hlMa9DjG() != 4)
          continue;
        // A descriptor whose conversion or comparison throws counts as a non-match and the scan
        // goes on. An empty descriptor array, or no match, gives false.
        try
        {
          if (DFDb3OrJxVe10EgPPVh.ParameterInfo.NaIOgv4Fod(descriptor.Name).c2eO9IXQEx(parameter))
            return true;
        }
        catch (Exception)
        {
        }
      }
      return false;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Clone()
    {
      return new MemberSet(CYlo40NjfBjljbPQqdU.MemberFactory.aIudv0VvDi(this.Member));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool MatchesTarget(a0LFff9JCpnMqjEJkah.SyncCutoff target)
    {
      // Without a BoundMember, Member must itself be a TypeInfo, or the cast throws
      // InvalidCastException.
      if (!(this.Member is e2mfpGrijD8l5HKTBVk.BoundMember))
        return this.ContainsParameter(target.anE43mhIvw3(), (IlFluHNdQb53SYPYDEU.TypeInfo) this.Member);
      e2mfpGrijD8l5HKTBVk.BoundMember bound = (e2mfpGrijD8l5HKTBVk.BoundMember) this.Member;
      if (bound.eyYKjjhOLL() == null)
        return this.ContainsParameter(target.anE43mhIvw3(), bound.SnbK7x9M98());
      // The target's F2K4X6cAHGP() must equal the value reached through eyYKjjhOLL(). Only then is
      // p7m43uqplv2() looked for in the type from uEAlaWmh7Y().
      if (!bound.eyYKjjhOLL().PM1l0x0UAo().wOLE9recKj().Equals((object) target.F2K4X6cAHGP()))
        return false;
      return this.ContainsParameter(target.p7m43uqplv2(), bound.eyYKjjhOLL().uEAlaWmh7Y());
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool Equals(object obj)
    {
      if (obj == this)
        return true;
      if (!(obj is MemberSet))
        return false;
      MemberSet other = (MemberSet) obj;
      return this.Member.Equals((object) other.Member);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int GetHashCode()
    {
      return this.Member.GetHashCode();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool EqualsUntyped(object obj)
    {
      // Only a SyncCutoff can match; null or any other type yields false.
      if (obj is a0LFff9JCpnMqjEJkah.SyncCutoff)
        return this.MatchesTarget((a0LFff9JCpnMqjEJkah.SyncCutoff) obj);
      return false;
    }
  }
}
