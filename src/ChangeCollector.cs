/*
 * Gathers failures from a request's validators and, in the dated overload, keeps only those whose
 * source key is newer than a reference date and, if a cutoff exists, that are timestamped before
 * its limit.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

internal class ChangeCollector
{
	#region "Functions"

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual ChangeCollection Verify(
		SyncContext licenseValidator, SyncRequest license, DateTime date)
	{
		var failures = new ChangeList();

		try
		{
			// Additional validators run before global ones; any exception, including one rethrown
			// by DoVerify, is wrapped in a new exception with a resource message.
			failures.AddAll(DoVerify(licenseValidator, license.GetAdditionalValidators()));
			failures.AddAll(DoVerify(licenseValidator, license.GetGlobalValidators()));
		}
		catch (Exception e)
		{
			throw new Exception(ResourceStrings.GetString(141182), e);
		}

		var expiredFailures = new ChangeList();

		var refreshedDate = date;
		// A license key's creation date overrides the date argument.
		if (license.GetLicenseKey() != null)
		{
			refreshedDate = license.GetLicenseKey().GetDateCreated();
		}

		foreach (ChangeItem failure in failures)
		{
			if (failure.GetSourceKey().GetDateCreated().CompareTo(refreshedDate) <= 0)
			{
				continue;
			}

			var cutoff = licenseValidator.GetCutoff();
			// Without a cutoff, every newer failure is kept.
			if (cutoff == null)
			{
				expiredFailures.Add(failure);
				continue;
			}

			if (failure.GetTimestamp().CompareTo(cutoff.GetLimit()) < 0)
			{
				expiredFailures.Add(failure);
			}
		}

		return expiredFailures;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual ChangeCollection Verify(
		SyncContext licenseValidator, SyncRequest license)
	{
		var failures = new ChangeList();

		try
		{
			// Only global validators run here, and no date filtering is applied.
			failures.AddAll(DoVerify(licenseValidator, license.GetGlobalValidators()));
		}
		catch (Exception e)
		{
			throw new Exception(
				ResourceStrings.GetString(141182), e);
		}

		return failures;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private ICollection DoVerify(SyncContext licenseValidator, IList validators)
	{
		var failures = new ChangeList();
		Exception error = null;
		var flag = false;

		// A SourceException does not stop the loop; only the last one is kept, and it is thrown
		// only when no validator succeeded, so an empty list yields an empty result.
		for (var i = 0; i < validators.Count; i++)
		{
			var v = (ChangeSource) validators[i];
			try
			{
				failures.AddAll(v.Validate(licenseValidator));
				flag = true;
			}
			catch (SourceException ex)
			{
				error = new Exception(
					ResourceStrings.GetString(141254), ex);
			}
		}

		if (!flag && error != null)
		{
			throw error;
		}

		return failures;
	}
	#endregion
}
