/*
 * Keeps records in a dictionary keyed by the id of each record's main cell, plus a key list in the
 * order ids were added, and offers lookups by name or cell id and serialization to a stream or
 * byte array. AddRecord and RemoveRecord do not touch the given index's fields; they pass its
 * dictionary and key list to CollectionFactory's copy methods, change the results and return a new
 * RecordIndex built from them. Searches walk records in whatever order records.Values yields,
 * while WriteTo follows the key list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

internal partial class RecordIndex
{
    #region Fields (2)

    private readonly IDictionary records;
    private readonly IList keys;

    #endregion Fields

    #region Properties (1)

    [System.ObsoleteAttribute("Use 'Count' property instead")]
    public int Size
    {
        get { return keys.Count; }
    }

    #endregion Properties

    #region Methods (13)

    // Public Methods (13) 

    public int GetSize() {
        return keys.Count;
    }

    public IEnumerable GetRecords() {
        return new RecordEnumerable(records.Values);
    }

    public IEnumerable FindByName(string name) {
        return Search(name, false, false);
    }

    public IEnumerable SearchByName(string name, bool matchPartial) {
        return Search(name, matchPartial, false);
    }

    public IEnumerable Search(string name, bool matchPartial, bool ignoreCase) {
        // A record is added once per matching name, so with names "Ann" and "Anna" and a partial
        // search for "Ann" the same record appears twice in the result.
        IList result = CollectionFactory.CreateList();

        if (ignoreCase) {
            // The query is lowered once here, and each candidate is lowered below, so both sides
            // compare in lower case.
            name = name.ToLowerInvariant();
        }

        foreach (Record record in GetRecords()) {
            foreach (string recordName in record.GetMainCell().GetNames()) {
                string candidate = recordName;
                if (ignoreCase) {
                    candidate = candidate.ToLowerInvariant();
                }

                if (matchPartial) {
                    if (candidate.IndexOf(name) > -1) {
                        result.Add(record);
                    }
                } else if (candidate.Equals(name)) {
                    result.Add(record);
                }
            }
        }

        return new RecordEnumerable(result);
    }

    public Cell FindFirstValue(long id) {
        foreach (Record record in GetRecords()) {
            Cell cell = record.FindCell(id);
            if (cell != null) {
                return cell;
            }
        }
        return null;
    }

    public Record FindRecord(long id) {
        // The dictionary only answers main cell ids; any other id falls back to scanning every
        // record, which costs one FindCell call per record.
        if (records.Contains(id)) {
            return (Record)records[id];
        }

        foreach (Record record in GetRecords()) {
            if (record.FindCell(id) != null) {
                return record;
            }
        }
        return null;
    }

    public bool HasValue(long id) {
        return FindFirstValue(id) != null;
    }

    public byte[] ToBytes() {
        // WriteTo does the actual writing, and this method returns the bytes the memory stream
        // collected.
        MemoryStream stream = new MemoryStream();
        WriteTo(stream);
        return stream.ToArray();
    }

    public void WriteTo(Stream stream) {
        RecordWriter writer = RecordWriter.Wrap(stream);

        // Walking keys instead of the dictionary writes records in the order they were added.
        foreach (long id in keys) {
            Record record = (Record)records[id];
            record.WriteTo(writer);
        }
    }

    public static RecordIndex AddRecord(RecordIndex index, Record record) {
        long id = record.GetMainCell().GetId();

        if (index.records.Contains(id)) {
            // A duplicate main cell id is rejected before anything is copied, so the index passed
            // in is left as it was.
            throw new ArgumentException(ResourceStrings.Get(127312));
        }

        IDictionary newRecords = CollectionFactory.CopyDictionary(index.records);
        IList newKeys = CollectionFactory.CopyList(index.keys);

        newRecords[id] = record;
        // Appending the id to the end of the key list makes the new record the last one written by
        // WriteTo.
        newKeys.Add(id);

        return new RecordIndex(newRecords, newKeys);
    }

    public static RecordIndex RemoveRecord(RecordIndex index, Record record) {
        long id = record.GetMainCell().GetId();

        if (!index.records.Contains(id)) {
            throw new ArgumentException(ResourceStrings.Get(127448));
        }

        IDictionary newRecords = CollectionFactory.CopyDictionary(index.records);
        IList newKeys = CollectionFactory.CopyList(index.keys);

        newRecords.Remove(id);
        // The id has to leave both collections, or WriteTo would look up a key with no record and
        // pass null to record.WriteTo.
        newKeys.Remove(id);

        return new RecordIndex(newRecords, newKeys);
    }

    #endregion Methods
}
