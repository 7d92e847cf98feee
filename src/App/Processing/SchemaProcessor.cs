/*
 * Checks and prepares a Record against an OptionSet through static methods that keep no state
 * between calls; a failed check throws ProcessingException with a text from Messages, often
 * wrapping the underlying exception. ProcessEntries is the most involved: it parses the record's
 * source list and passes each source, then one built from the record's issuer, to ProcessSource.
 * All of these calls share one ProcessingState and one CoverageMask, so work stops once the status
 * leaves 11 or coverage is complete. CollectMembers resolves issuer entries from the record's
 * references through the option stores and runs a Builder for each. The other methods check keys,
 * names, trusted values, flags and limits, or compute a key or a triple.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bulletins;
using BuildErrors;
using BuildParameters;
using Builders;
using Checks;
using ComputeErrors;
using Coverages;
using DecodeErrors;
using Decoders;
using Entries;
using EntrySets;
using Errors;
using Evaluators;
using Extensions;
using HashEntrySets;
using Helpers;
using Keys;
using Locations;
using NameLists;
using Names;
using Nodes;
using OptionSets;
using ReasonFlagSets;
using Records;
using Rules;
using Selectors;
using SourceNames;
using Sources;
using States;
using Steps;
using Symbols;
using TaggedNames;
using TaggedTriples;
using Triples;

namespace App.Processing
{
    internal class SchemaProcessor
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyPendingChanges(Record record, TagValue first, TagValue second, OptionSet options)
        {
            // Rules remove keys from this set as they handle them; whatever remains at the end is
            // reported as unhandled.
            EntrySet pending = record.GetUnhandledKeys();
            // The identifier key is handled here rather than by a rule: its value must pass
            // IdentifierCheck, and any failure there is wrapped with its cause.
            if (pending.Contains(KnownKeys.Identifier.Id))
            {
                try
                {
                    IdentifierCheck.Verify(RecordHelper.GetValue(record, KnownKeys.Identifier));
                }
                catch (System.Exception ex)
                {
                    throw new ProcessingException(Messages.Get(151000), ex);
                }
            }

            // Removed whether or not it was present, so no rule sees it and it can never make the
            // final check fail.
            pending.Remove(KnownKeys.Identifier.Id);
            // Every rule gets the same pending set in turn, so a key left by one rule can still be
            // handled by a later one.
            foreach (Rule rule in (System.Collections.IEnumerable)options.GetRules())
            {
                rule.Apply(record, first, second, pending);
            }

            if (pending.IsEmpty())
            {
                return;
            }

            // The message ends with the set's string form, naming the keys that no rule handled.
            throw new ProcessingException(Messages.Get(151098) + pending);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessEntries(Record record, OptionSet options, Entry entry, System.DateTime validDate, System.Collections.IList errors)
        {
            // With checking disabled nothing is inspected, not even the skip marker below.
            if (!options.IsCheckEnabled())
            {
                return;
            }

            // A record marked to skip this check may carry neither a source list nor an alternate
            // extension; either combination fails with the same message.
            if (((ExtensionHolder)record).GetExtension(KnownKeys.SkipCheck) != null)
            {
                if (((ExtensionHolder)record).GetExtension(KnownKeys.SourceList) != null)
                {
                    throw new ProcessingException(Messages.Get(151552));
                }

                if (((ExtensionHolder)record).GetExtension(KnownKeys.Alternate) != null)
                {
                    throw new ProcessingException(Messages.Get(151552));
                }

                return;
            }

            LocationList locations = null;
            try
            {
                // A parse failure is wrapped with its cause; a null result skips the source loop
                // and leaves only the issuer-based source below.
                locations = LocationList.Parse(RecordHelper.GetValue(record, KnownKeys.SourceList));
            }
            catch (System.Exception ex)
            {
                throw new ProcessingException(Messages.Get(146222), ex);
            }

            try
            {
                RecordHelper.Attach(locations, options);
            }
            catch (System.Exception ex)
            {
                throw new ProcessingException(Messages.Get(146328), ex);
            }

            // state and coverage are shared by every ProcessSource call below, so a status change
            // or coverage added by one source is seen by the next.
            ProcessingState state = new ProcessingState();
            CoverageMask coverage = new CoverageMask();
            System.Exception lastError = null;
            bool checkedAny = false;

            if (locations != null)
            {
                Source[] sources = null;
                try
                {
                    sources = locations.GetSources();
                }
                catch (System.Exception ex)
                {
                    throw new ProcessingException(Messages.Get(140478), ex);
                }

                try
                {
                    // Stops early once the status is no longer 11 or coverage is complete. The try
                    // wraps the whole loop, so an exception from one source ends the loop and
                    // later sources are not tried.
                    for (int i = 0; i < sources.Length && state.GetStatus() == 11 && !coverage.IsComplete(); i++)
                    {
                        // Each source is given its own Clone of the options rather than the
                        // caller's instance.
                        OptionSet copy = (OptionSet)options.Clone();
                        ProcessSource(sources[i], record, copy, validDate, entry, state, coverage, errors);
                        // Set only after ProcessSource returns normally, so a source that threw
                        // does not count as checked.
                        checkedAny = true;
                    }
                }
                catch (System.Exception ex)
                {
                    lastError = new System.Exception(Messages.Get(151230), ex);
                }
            }

            // Still at status 11 with gaps in coverage, the issuer of the record is tried as a
            // last source.
            if (state.GetStatus() == 11 && !coverage.IsComplete())
            {
                try
                {
                    Name issuerName = null;
                    try
                    {
                        // The issuer name is decoded from the encoding of the first part of the
                        // record's issuer; a failure here is caught by the outer handler and kept
                        // as lastError.
                        issuerName = new Decoder(record.GetIssuer().GetParts()[0].GetEncoded()).ReadObject();
                    }
                    catch (System.Exception ex)
                    {
                        throw new System.Exception(Messages.Get(146498), ex);
                    }

                    // The source carries only the issuer name, with no reason flags and no issuer
                    // list.
                    Source fallback = new Source(
                        new SourceName(0, (Node)new NameList(new TaggedName(4, (Node)issuerName))),
                        (ReasonFlags)null,
                        (NameList)null);
                    OptionSet copy = (OptionSet)options.Clone();
                    ProcessSource(fallback, record, copy, validDate, entry, state, coverage, errors);
                    checkedAny = true;
                }
                catch (System.Exception ex)
                {
                    lastError = new System.Exception(Messages.Get(151230), ex);
                }
            }

            if (!checkedAny)
            {
                // Reached when no source returned normally; lastError is the inner exception and
                // is null when nothing was tried, for example when locations is null and the
                // fallback did not run.
                throw new ProcessingException(Messages.Get(151318), lastError);
            }

            if (state.GetStatus() != 11)
            {
                // The message holds the end of the state's period, formatted with a pattern and
                // culture taken from Messages, followed by the name for the status taken from
                // CheckSteps.StatusNames by status index.
                System.DateTime end = state.GetPeriod().GetEnd();
                string endText = end.ToString(Messages.Get(146612), new System.Globalization.CultureInfo(Messages.Get(146618)));
                string message = Messages.Get(151360) + endText;
                message = message + Messages.Get(146694) + CheckSteps.StatusNames[state.GetStatus()];
                throw new ProcessingException(message);
            }

            // The status is always 11 here, so status 12, and the exception below, follows only
            // from incomplete coverage.
            if (!coverage.IsComplete() && state.GetStatus() == 11)
            {
                state.SetStatus(12);
            }

            if (state.GetStatus() == 12)
            {
                throw new ProcessingException(Messages.Get(151442));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ValidateNames(Record record, OptionSet options)
        {
            // Forbidden names are checked before required ones, so a record failing both reports
            // the forbidden name.
            foreach (string name in (System.Collections.IEnumerable)options.GetForbiddenNames())
            {
                if (record.GetField(name) != null)
                {
                    throw new ProcessingException(Messages.Get(151686) + name + Messages.Get(16934));
                }
            }

            foreach (string name in (System.Collections.IEnumerable)options.GetRequiredNames())
            {
                if (record.GetField(name) == null)
                {
                    throw new ProcessingException(Messages.Get(151796) + name + Messages.Get(16934));
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Execute(Record record, OptionSet options)
        {
            try
            {
                // Only ComputeException and DecodeException are wrapped, both with the same
                // message; any other exception passes through unchanged and leaves the key unset.
                record.SetKey(RecordHelper.ComputeKey(options));
            }
            catch (ComputeException ex)
            {
                throw new ProcessingException(Messages.Get(151920), ex);
            }
            catch (DecodeException ex)
            {
                throw new ProcessingException(Messages.Get(151920), ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureMatch(Entry entry, OptionSet options)
        {
            EntrySet trusted = options.GetTrustedValues();
            bool found = false;

            // The loop does not stop at the first match; the result only records whether any
            // trusted value matched.
            foreach (FirstValue candidate in (System.Collections.IEnumerable)trusted)
            {
                System.Collections.IDictionary symbols = Symbol.DefaultSymbols;
                // A candidate matches when the entry owner, formatted with the default symbols,
                // equals its value, or when the entry equals its target. An empty trusted set
                // always fails.
                if (entry.GetOwner().Format(false, symbols).Equals(candidate.GetValue())
                    || entry.Equals(candidate.GetTarget()))
                {
                    found = true;
                }
            }

            if (found)
            {
                return;
            }

            throw new ProcessingException(Messages.Get(151994));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ValidateFlags(Entry entry, OptionSet options)
        {
            // Null flags pass. Otherwise at least one of the first two flags must be set: flags
            // false and false fail, while false and true pass.
            if (entry.GetFlags() != null && !entry.GetFlags()[0] && !entry.GetFlags()[1])
            {
                throw new ProcessingException(Messages.Get(152104));
            }

            // Only a limit of exactly -1 is accepted; 0 or any positive limit fails.
            if (entry.GetLimit() != -1)
            {
                throw new ProcessingException(Messages.Get(152280));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Triple Evaluate(TagValue value, OptionSet options)
        {
            // A fresh Evaluator is used for each call; only ProcessingException is wrapped, any
            // other exception passes through unchanged.
            Evaluator evaluator = new Evaluator();
            try
            {
                return evaluator.Evaluate(value, options);
            }
            catch (ProcessingException ex)
            {
                throw new ProcessingException(Messages.Get(152422), ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TagValue CollectMembers(Record record, OptionSet options)
        {
            TaggedTriple result = null;
            // Primary and secondary references add to this one set, so the emptiness check after
            // the secondary loop also counts entries found through primary references.
            EntrySet issuers = new HashEntrySet();

            if (record.GetReferences().GetPrimary() != null)
            {
                Selector selector = new Selector();
                // Only the primary selector takes the strictness of the references; the secondary
                // one keeps its default.
                selector.SetStrict(record.GetReferences().IsStrict());
                Symbol[] primary = record.GetReferences().GetPrimary();
                for (int i = 0; i < primary.Length; i++)
                {
                    try
                    {
                        selector.SetSource(primary[i]);
                        // Any resolve failure ends the method at once, wrapped with its cause,
                        // without trying the remaining symbols.
                        issuers.AddAll(RecordHelper.Resolve(selector, options.GetStores()));
                    }
                    catch (System.Exception ex)
                    {
                        throw new ProcessingException(Messages.Get(133966), ex);
                    }
                }

                if (issuers.IsEmpty())
                {
                    throw new ProcessingException(Messages.Get(152606));
                }
            }

            if (record.GetReferences().GetSecondary() != null)
            {
                Selector selector = new Selector();
                Symbol[] secondary = record.GetReferences().GetSecondary();
                for (int i = 0; i < secondary.Length; i++)
                {
                    try
                    {
                        selector.SetSource(secondary[i]);
                        issuers.AddAll(RecordHelper.Resolve(selector, options.GetStores()));
                    }
                    catch (System.Exception ex)
                    {
                        throw new ProcessingException(Messages.Get(133966), ex);
                    }
                }

                if (issuers.IsEmpty())
                {
                    throw new ProcessingException(Messages.Get(152806));
                }
            }

            // With no references at all the issuer set is still empty here, and there is nothing
            // to build.
            if (issuers.IsEmpty())
            {
                throw new ProcessingException(Messages.Get(152806));
            }

            // One parameter object is reused: each issuer sets its own selector on it, and Build
            // receives a new BuildParams created from it.
            BuildParams parameters = BuildParams.Create(options);
            ProcessingException error = null;

            foreach (Entry issuer in (System.Collections.IEnumerable)issuers)
            {
                Selector issuerSelector = new Selector();
                issuerSelector.SetEntry(issuer);
                parameters.SetSelector(issuerSelector);
                Builder builder = new Builder();
                try
                {
                    // Each successful build replaces result, so only the build for the last issuer
                    // in enumeration order is returned.
                    result = builder.Build(BuildParams.Create(parameters));
                }
                catch (BuildException ex)
                {
                    // A failure does not stop the loop; the latest failure is kept and later
                    // successes do not clear it.
                    error = new ProcessingException(Messages.Get(152990), ex);
                }
            }

            // With a non-empty issuer set and no failure, every build succeeded, so result is not
            // null here.
            if (error == null)
            {
                return result.Tag();
            }

            throw error;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ProcessSource(Source source, Record record, OptionSet options, System.DateTime validDate,
            Entry entry, ProcessingState state, CoverageMask coverage, System.Collections.IList errors)
        {
            // A record marked to skip checking returns normally, so the caller counts this source
            // as checked.
            if (((ExtensionHolder)record).GetExtension(KnownKeys.SkipCheck) != null)
            {
                return;
            }

            System.DateTime now = System.DateTime.UtcNow;
            // A validity date later than the current UTC time is rejected before any bulletin is
            // looked up.
            if (validDate.CompareTo(now) > 0)
            {
                throw new System.Exception(Messages.Get(145886));
            }

            EntrySet bulletins = RecordHelper.FindBulletins(source, record, now, options);
            bool handled = false;
            System.Exception lastError = null;
            System.Collections.IEnumerator enumerator = ((System.Collections.IEnumerable)bulletins).GetEnumerator();

            // Stops once the shared status leaves 11 or coverage is complete. Each bulletin has
            // its own try, so a failing bulletin is recorded and the next one is still tried.
            while (enumerator.MoveNext() && state.GetStatus() == 11 && !coverage.IsComplete())
            {
                try
                {
                    Bulletin bulletin = (Bulletin)enumerator.Current;
                    CoverageMask added = CheckSteps.ComputeCoverage(bulletin, source);
                    // A bulletin that adds nothing to the coverage already gathered is skipped
                    // without any checks.
                    if (!added.AddsTo(coverage))
                    {
                        continue;
                    }

                    EntrySet bulletinIssuers = CheckSteps.FindIssuers(bulletin, record, null, null, options, errors);
                    ThirdValue key = CheckSteps.SelectKey(bulletin, bulletinIssuers);

                    Bulletin supplement = null;
                    if (options.IsExtended())
                    {
                        EntrySet supplements = RecordHelper.FindSupplements(now, options, bulletin);
                        // Supplements are looked up only in extended mode; otherwise supplement
                        // stays null for the checks below.
                        supplement = CheckSteps.SelectSupplement(supplements, key);
                    }

                    // Outside model 1, a bulletin issued after the record's validity end is
                    // rejected.
                    if (options.GetModel() != 1)
                    {
                        System.DateTime validUntil = record.GetValidUntil();
                        if (validUntil.CompareTo(bulletin.GetIssueDate()) < 0)
                        {
                            throw new System.Exception(Messages.Get(145948));
                        }
                    }

                    // The steps run in this order; coverage is merged only if all of them pass, so
                    // a bulletin that fails any step adds no coverage.
                    CheckSteps.CheckScope(source, record, bulletin);
                    CheckSteps.CheckReasons(source, record, bulletin);
                    CheckSteps.CheckSupplement(supplement, bulletin, options);
                    CheckSteps.ApplySupplement(validDate, supplement, record, state, options);
                    CheckSteps.ApplyBulletin(validDate, bulletin, record, state);

                    // Status 8 left by the apply steps is set back to 11, so the loop and later
                    // sources keep going.
                    if (state.GetStatus() == 8)
                    {
                        state.SetStatus(11);
                    }

                    coverage.Merge(added);
                    handled = true;
                }
                catch (System.Exception ex)
                {
                    lastError = ex;
                }
            }

            // If no bulletin was handled, the last exception is thrown; with no bulletins at all,
            // or all of them skipped, there is none, and the source counts as not checked.
            if (handled)
            {
                return;
            }

            throw lastError ?? new ProcessingException(Messages.Get(151318));
        }
    }
}
