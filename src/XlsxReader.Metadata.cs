/*
 * Converts parts of an Open XML spreadsheet into the program's own model: cell hyperlinks, merged
 * ranges, workbook metadata and autofilter settings. Hyperlinks are gathered once per worksheet
 * into a map of single cells and a list of ranges. They are then served per cell through a
 * returned closure, which relies on the address normalization below. Workbook metadata is
 * assembled from metadata types, future metadata, cell metadata, value metadata and rich data, and
 * is reported as null when none of these yields anything. Each autofilter column is reduced to one
 * filter kind, picked in a fixed order and handed to a kind-specific parser.
 */
using System.Linq;

public static partial class XlsxReader
{
	/// <summary>
	/// Returns null when the worksheet has no hyperlinks element or none of its entries yields a
	/// usable link, so callers can skip per-cell lookups. Otherwise it returns a lookup that tries
	/// an exact single-cell match first and falls back to ranges.
	/// </summary>
	private static System.Func<string, Bradavel.Coworker.Pptx.Hyperlink?>? BuildCellHyperlinkResolver(
		DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart
	)
	{
		// Keys are addresses rebuilt by TryGetCellAddress, so lookups made through
		// ResolveHyperlinkForCell compare canonical forms.
		var cellHyperlinks = new System.Collections.Generic.Dictionary<
			string,
			Bradavel.Coworker.Pptx.Hyperlink
		>(System.StringComparer.OrdinalIgnoreCase);
		var hyperlinksElement =
			worksheetPart.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.Hyperlinks>();
		if (hyperlinksElement == null)
		{
			return null;
		}

		// Each range is stored as an inclusive box of parsed column and row bounds, checked cell
		// by cell at lookup time.
		var rangeHyperlinks = new System.Collections.Generic.List<(
			int FirstColumn,
			int FirstRow,
			int LastColumn,
			int LastRow,
			Bradavel.Coworker.Pptx.Hyperlink Hyperlink
		)>();

		foreach (
			var hyperlinkElement in hyperlinksElement.Elements<DocumentFormat
				.OpenXml
				.Spreadsheet
				.Hyperlink>()
		)
		{
			// Entries without a ref cannot be tied to any cell and are skipped.
			var cellReference = hyperlinkElement.Reference?.Value;
			if (cellReference == null)
			{
				continue;
			}

			// The link is resolved before the address is parsed, so entries with neither a
			// relationship target nor a location are dropped whatever their ref.
			var hyperlink = ResolveCellHyperlink(worksheetPart, hyperlinkElement);
			if (hyperlink == null)
			{
				continue;
			}

			// A ref is one cell or a range "A1:B3"; ranges are matched per cell, not expanded.
			var parts = cellReference.Split(':');
			// A repeated single-cell ref overwrites the earlier one, so the last wins. A one-part
			// ref that does not parse, or a ref with three or more parts, matches neither branch
			// and is dropped.
			if (parts.Length == 1 && TryGetCellAddress(parts[0], out var cellAddress))
			{
				cellHyperlinks[cellAddress] = hyperlink;
			}
			else if (
				parts.Length == 2
				&& Quatebex.Xlsx.Utils.AddressHelpers.TryParseCellAddress(parts[0].Trim(), out var startColumn, out var startRow)
				&& Quatebex.Xlsx.Utils.AddressHelpers.TryParseCellAddress(parts[1].Trim(), out var endColumn, out var endRow)
			)
			{
				// Min and max make a reversed ref such as "B3:A1" give the same box as "A1:B3".
				rangeHyperlinks.Add((
					System.Math.Min(startColumn, endColumn),
					System.Math.Min(startRow, endRow),
					System.Math.Max(startColumn, endColumn),
					System.Math.Max(startRow, endRow),
					hyperlink
				));
			}
		}

		// No usable entries leads to the same null result as having no hyperlinks element at all.
		if (cellHyperlinks.Count == 0 && rangeHyperlinks.Count == 0)
		{
			return null;
		}

		// The closure captures both collections. With ranges "A1:C3" then "B2:D4", cell B2 lies in
		// both and FindLast picks the second. A cell in no range gets the default tuple, whose
		// Hyperlink is null, so the lookup yields null.
		return cellAddress =>
			ResolveHyperlinkForCell(cellAddress, cellHyperlinks)
			?? (
				Quatebex.Xlsx.Utils.AddressHelpers.TryParseCellAddress(cellAddress.Trim(), out var column, out var row)
					? rangeHyperlinks.FindLast(r =>
						column >= r.FirstColumn && column <= r.LastColumn && row >= r.FirstRow && row <= r.LastRow
					).Hyperlink
					: null
			);
	}

	/// <summary>
	/// A relationship id takes precedence and gives the target URI and its external flag. If the id
	/// is empty or does not resolve to a hyperlink relationship, the location attribute is used and
	/// always marked internal. With neither, the result is null.
	/// </summary>
	private static Bradavel.Coworker.Pptx.Hyperlink? ResolveCellHyperlink(
		DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart,
		DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlinkElement
	)
	{
		if (!string.IsNullOrEmpty(hyperlinkElement.Id?.Value))
		{
			var relationship =
				worksheetPart.GetReferenceRelationship(hyperlinkElement.Id.Value)
				as DocumentFormat.OpenXml.Packaging.HyperlinkRelationship;
			if (relationship != null)
			{
				return new Bradavel.Coworker.Pptx.Hyperlink
				{
					Uri = relationship.Uri.ToString(),
					IsExternal = relationship.IsExternal,
				};
			}
		}

		var location = hyperlinkElement.Location?.Value;
		if (!string.IsNullOrEmpty(location))
		{
			return new Bradavel.Coworker.Pptx.Hyperlink { Uri = location, IsExternal = false };
		}

		return null;
	}

	/// <summary>
	/// An address that cannot be parsed gives null here. In the closure it then also fails the
	/// range parse, so the whole lookup returns null.
	/// </summary>
	private static Bradavel.Coworker.Pptx.Hyperlink? ResolveHyperlinkForCell(
		string cellAddress,
		System.Collections.Generic.IReadOnlyDictionary<
			string,
			Bradavel.Coworker.Pptx.Hyperlink
		> hyperlinksByAddress
	)
	{
		if (!TryGetCellAddress(cellAddress, out var address))
		{
			return null;
		}

		return hyperlinksByAddress.TryGetValue(address, out var hyperlink) ? hyperlink : null;
	}

	/// <summary>
	/// Parses the address and rebuilds it from its column and row, so differently written forms of
	/// the same cell collapse to one key. The out value is empty whenever false is returned.
	/// </summary>
	private static bool TryGetCellAddress(string address, out string normalizedAddress)
	{
		normalizedAddress = string.Empty;
		if (
			!Quatebex.Xlsx.Utils.AddressHelpers.TryParseCellAddress(
				address.Trim(),
				out var columnIndex,
				out var rowIndex
			)
		)
		{
			return false;
		}

		normalizedAddress = Quatebex.Xlsx.Utils.AddressHelpers.BuildCellReference(
			columnIndex,
			rowIndex
		);

		return true;
	}

	/// <summary>
	/// Copies each merge range onto the sheet as a RangeTarget tagged with the sheet's name and id,
	/// in document order. Addresses are kept as written, not normalized.
	/// </summary>
	private static void AddMergedCells(
		DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart,
		Bradavel.Coworker.Xlsx.Sheet sheet
	)
	{
		var mergeCells =
			worksheetPart.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.MergeCells>();
		if (mergeCells == null)
		{
			return;
		}

		foreach (
			var mergeCell in mergeCells.Elements<DocumentFormat.OpenXml.Spreadsheet.MergeCell>()
		)
		{
			// A missing ref is treated like an empty one and skipped.
			var reference = mergeCell.Reference?.Value ?? string.Empty;
			if (string.IsNullOrEmpty(reference))
			{
				continue;
			}
			// Start and end both default to the full ref, so a single-cell ref yields a one-cell
			// range. A ref with three or more parts is also kept whole on both ends.
			var startAddress = reference;
			var endAddress = reference;
			var refParts = reference.Split(':');
			if (refParts.Length == 2)
			{
				startAddress = refParts[0];
				endAddress = refParts[1];
			}

			var rangeTarget = new Bradavel.Coworker.Xlsx.RangeTarget
			{
				SheetName = sheet.Name,
				SheetId = sheet.Id ?? string.Empty,
				StartAddress = startAddress,
				EndAddress = endAddress,
			};
			sheet.MergedCells.Add(rangeTarget);
		}
	}

	/// <summary>
	/// Returns null when the workbook has no cell metadata part, or when the part yields nothing
	/// worth keeping. Optional attributes are copied only when present, so unset ones keep the
	/// model's defaults.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.Metadata? ExtractWorkbookMetadata(
		DocumentFormat.OpenXml.Packaging.WorkbookPart? workbookPart
	)
	{
		var metadataElement = workbookPart?.CellMetadataPart?.Metadata;
		if (metadataElement == null)
		{
			return null;
		}

		var metadata = new Bradavel.Coworker.Xlsx.Metadata();

		var metadataTypes = metadataElement.MetadataTypes;
		if (metadataTypes != null)
		{
			foreach (
				var metadataType in metadataTypes.Elements<DocumentFormat.OpenXml.Spreadsheet.MetadataType
				>()
			)

			{
				var metadataTypeEntry = new Bradavel.Coworker.Xlsx.MetadataType
				{
					Name = metadataType.Name?.Value ?? string.Empty,
				};
				// Each attribute is checked for both a null wrapper and a missing value before it
				// is read.
				if (metadataType.MinSupportedVersion != null && metadataType.MinSupportedVersion.HasValue)
				{
					metadataTypeEntry.MinSupportedVersion = (int)
						metadataType.MinSupportedVersion.Value;
				}
				if (metadataType.Copy != null && metadataType.Copy.HasValue)
				{
					metadataTypeEntry.Copy = metadataType.Copy.Value;
				}
				if (metadataType.PasteAll != null && metadataType.PasteAll.HasValue)
				{
					metadataTypeEntry.PasteAll = metadataType.PasteAll.Value;
				}
				if (metadataType.PasteValues != null && metadataType.PasteValues.HasValue)
				{
					metadataTypeEntry.PasteValues = metadataType.PasteValues.Value;
				}
				if (metadataType.Merge != null && metadataType.Merge.HasValue)
				{
					metadataTypeEntry.Merge = metadataType.Merge.Value;
				}
				if (metadataType.SplitFirst != null && metadataType.SplitFirst.HasValue)
				{
					metadataTypeEntry.SplitFirst = metadataType.SplitFirst.Value;
				}
				if (metadataType.RowColumnShift != null && metadataType.RowColumnShift.HasValue)
				{
					metadataTypeEntry.RowColShift = metadataType.RowColumnShift.Value;
				}
				if (metadataType.ClearFormats != null && metadataType.ClearFormats.HasValue)
				{
					metadataTypeEntry.ClearFormats = metadataType.ClearFormats.Value;
				}
				if (metadataType.ClearComments != null && metadataType.ClearComments.HasValue)
				{
					metadataTypeEntry.ClearComments = metadataType.ClearComments.Value;
				}
				if (metadataType.Assign != null && metadataType.Assign.HasValue)
				{
					metadataTypeEntry.Assign = metadataType.Assign.Value;
				}
				if (metadataType.Coerce != null && metadataType.Coerce.HasValue)
				{
					metadataTypeEntry.Coerce = metadataType.Coerce.Value;
				}
				if (metadataType.CellMeta != null && metadataType.CellMeta.HasValue)
				{
					metadataTypeEntry.CellMeta = metadataType.CellMeta.Value;
				}
				metadata.MetadataTypes.Add(metadataTypeEntry);
			}
		}

		// Unlike cell metadata, every future metadata entry and every block is added, even when
		// empty, so block positions stay aligned with the document.
		foreach (
			var futureMetadata in metadataElement.Elements<DocumentFormat.OpenXml.Spreadsheet.FutureMetadata
			>()
		)
		{
			var futureEntry = new Bradavel.Coworker.Xlsx.FutureMetadata
			{
				Name = futureMetadata.Name?.Value ?? string.Empty,
			};
			if (futureMetadata.Count != null && futureMetadata.Count.HasValue)
			{
				futureEntry.Count = (int)futureMetadata.Count.Value;
			}

			foreach (
				var block in futureMetadata.Elements<DocumentFormat.OpenXml.Spreadsheet.FutureMetadataBlock
				>()
			)
			{
				var blockEntry = new Bradavel.Coworker.Xlsx.FutureMetadataBlock();
				var extensionList = block.ExtensionList;
				if (extensionList != null)
				{
					foreach (
						var extension in extensionList.Elements<DocumentFormat
							.OpenXml
							.Spreadsheet
							.Extension>()
					)
					{
						// Fields are assigned per extension, so when a block has several
						// extensions, later ones overwrite ExtensionUri, the dynamic array
						// properties and the block index set by earlier ones.
						if (extension.Uri != null)
						{
							blockEntry.ExtensionUri = extension.Uri.Value;
						}
						// Dynamic array flags and the rich value block index come from separate
						// helpers; either may be absent, and only the fields found are set.
						var dynamicArrayProps = GetDynamicArrayPropertiesElement(extension);
						if (dynamicArrayProps != null)
						{
							var dynamicArray = new Bradavel.Coworker.Xlsx.DynamicArrayProperties();
							if (dynamicArrayProps.FDynamic != null && dynamicArrayProps.FDynamic.HasValue)
							{
								dynamicArray.IsDynamic = dynamicArrayProps.FDynamic.Value;
							}
							if (
								dynamicArrayProps.FCollapsed != null
								&& dynamicArrayProps.FCollapsed.HasValue
							)
							{
								dynamicArray.Collapsed = dynamicArrayProps.FCollapsed.Value;
							}
							blockEntry.DynamicArrayProperties = dynamicArray;
						}

						var blockIndex = GetRichValueBlockIndex(extension);
						if (blockIndex.HasValue)
						{
							blockEntry.RichValueBlockIndex = (int)blockIndex.Value;
						}
					}
				}

				futureEntry.Blocks.Add(blockEntry);
			}

			metadata.FutureMetadata.Add(futureEntry);
		}

		foreach (
			var cellMetadataElement in metadataElement.Elements<DocumentFormat
				.OpenXml
				.Spreadsheet
				.CellMetadata>()
		)
		{
			// Blocks with no records and cell metadata with no blocks are left out, so empty
			// containers never reach the model.
			var cellMetadata = new Bradavel.Coworker.Xlsx.CellMetadata();
			foreach (
				var block in cellMetadataElement.Elements<DocumentFormat
					.OpenXml
					.Spreadsheet
					.MetadataBlock>()
			)
			{
				var blockEntry = new Bradavel.Coworker.Xlsx.CellMetadataBlock();
				foreach (
					var record in block.Elements<DocumentFormat.OpenXml.Spreadsheet.MetadataRecord >()
				)
				{
					var recordEntry = new Bradavel.Coworker.Xlsx.CellMetadataEntry();
					if (record.TypeIndex != null && record.TypeIndex.HasValue)
					{
						recordEntry.Type = (int)record.TypeIndex.Value;
					}
					if (record.Val != null && record.Val.HasValue)
					{
						recordEntry.Value = (int)record.Val.Value;
					}
					blockEntry.Entries.Add(recordEntry);
				}
				if (blockEntry.Entries.Count > 0)
				{
					cellMetadata.Blocks.Add(blockEntry);
				}
			}
			if (cellMetadata.Blocks.Count > 0)
			{
				metadata.CellMetadata.Add(cellMetadata);
			}
		}

		// These run before the emptiness check so that value metadata or rich data alone are
		// enough to return a result.
		PopulateValueMetadata(metadataElement, metadata);
		PopulateRichData(workbookPart, metadata);

		// Every collection being empty and no rich data means nothing useful was read, and the
		// caller sees the same null as for a missing part.
		if (
			metadata.MetadataTypes.Count == 0
			&& metadata.FutureMetadata.Count == 0
			&& metadata.CellMetadata.Count == 0
			&& metadata.ValueMetadata.Count == 0
			&& metadata.RichData == null
		)
		{
			return null;
		}

		return metadata;
	}

	/// <summary>
	/// Mirrors the cell metadata loop: records become entries, and empty blocks and empty value
	/// metadata elements are dropped.
	/// </summary>
	private static void PopulateValueMetadata(
		DocumentFormat.OpenXml.Spreadsheet.Metadata metadataElement,
		Bradavel.Coworker.Xlsx.Metadata metadata
	)
	{
		foreach (
			var valueMetadataElement in metadataElement.Elements<DocumentFormat
				.OpenXml
				.Spreadsheet
				.ValueMetadata>()
		)
		{
			var valueMetadata = new Bradavel.Coworker.Xlsx.ValueMetadata();
			foreach (
				var block in valueMetadataElement.Elements<DocumentFormat
					.OpenXml
					.Spreadsheet
					.MetadataBlock>()
			)
			{
				var blockEntry = new Bradavel.Coworker.Xlsx.ValueMetadataBlock();
				foreach (
					var record in block.Elements<DocumentFormat.OpenXml.Spreadsheet.MetadataRecord >()
				)
				{
					var recordEntry = new Bradavel.Coworker.Xlsx.ValueMetadataEntry();
					PopulateMetadataEntry(record, recordEntry);
					blockEntry.Entries.Add(recordEntry);
				}

				if (blockEntry.Entries.Count > 0)
				{
					valueMetadata.Blocks.Add(blockEntry);
				}
			}

			if (valueMetadata.Blocks.Count > 0)
			{
				metadata.ValueMetadata.Add(valueMetadata);
			}
		}
	}

	/// <summary>
	/// Only attributes that are present are copied, so a record missing its type or value keeps the
	/// entry's defaults.
	/// </summary>
	private static void PopulateMetadataEntry(
		DocumentFormat.OpenXml.Spreadsheet.MetadataRecord source,
		Bradavel.Coworker.Xlsx.ValueMetadataEntry target
	)
	{
		if (source.TypeIndex != null && source.TypeIndex.HasValue)
		{
			target.Type = (int)source.TypeIndex.Value;
		}
		if (source.Val != null && source.Val.HasValue)
		{
			target.Value = (int)source.Val.Value;
		}
	}

	/// <summary>
	/// Builds the filter model from the element's ref, its columns and its first sort state. Each
	/// column takes exactly one filter kind, checked in the order filters, custom, dynamic, top 10,
	/// color, icon. The first kind present wins, and the Type string and TypeEnum are always set
	/// together.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.AutoFilter ParseAutoFilter(
		DocumentFormat.OpenXml.Spreadsheet.AutoFilter autoFilterElement
	)
	{
		var autoFilter = new Bradavel.Coworker.Xlsx.AutoFilter
		{
			Ref = autoFilterElement.Reference?.Value ?? string.Empty,
		};

		// Parse filter columns
		foreach (
			var filterColumn in autoFilterElement.Elements<DocumentFormat
				.OpenXml
				.Spreadsheet
				.FilterColumn>()
		)
		{
			// A column without an id is recorded as column 0.
			var column = new Bradavel.Coworker.Xlsx.FilterColumn
			{
				ColId = (int)(filterColumn.ColumnId?.Value ?? 0),
			};
			if (filterColumn.HiddenButton != null && filterColumn.HiddenButton.HasValue)
			{
				column.HiddenButton = filterColumn.HiddenButton.Value;
			}
			if (filterColumn.ShowButton != null && filterColumn.ShowButton.HasValue)
			{
				column.ShowButton = filterColumn.ShowButton.Value;
			}

			// Parse the specific filter type (only one should be present per column)
			if (filterColumn.Filters != null)
			{
				column.Type = "filters";
				column.TypeEnum = Bradavel.Coworker.Xlsx.FilterColumnType.Filters;
				var filterValues = new Bradavel.Coworker.Xlsx.FilterValues();
				// The blank flag is kept separately from the value list, so a filter can match
				// blanks with no listed values.
				if (filterColumn.Filters.Blank != null && filterColumn.Filters.Blank.HasValue)
				{
					filterValues.Blank = filterColumn.Filters.Blank.Value;
				}
				foreach (
					var filterItem in filterColumn.Filters.Elements<DocumentFormat.OpenXml.Spreadsheet.Filter >()
				)
				{
					// Empty or missing values are not added to the list.
					var filterValue = filterItem.Val?.Value;
					if (!string.IsNullOrEmpty(filterValue))
					{
						filterValues.Values.Add(filterValue);
					}
				}
				foreach (
					var dateGroupItem in filterColumn.Filters.Elements<DocumentFormat
						.OpenXml
						.Spreadsheet
						.DateGroupItem>()
				)
				{
					// Date group items with no usable attribute come back null and are not added.
					var item = ParseDateGroupItem(dateGroupItem);
					if (item != null)
					{
						filterValues.DateGroupItems.Add(item);
					}
				}
				column.Filters = filterValues;
			}
			else if (filterColumn.CustomFilters != null)
			{
				column.Type = "customFilters";
				column.TypeEnum = Bradavel.Coworker.Xlsx.FilterColumnType.CustomFilters;
				column.CustomFilters = ParseCustomFilters(filterColumn.CustomFilters);
			}
			else if (filterColumn.DynamicFilter != null)
			{
				column.Type = "dynamicFilter";
				column.TypeEnum = Bradavel.Coworker.Xlsx.FilterColumnType.DynamicFilter;
				column.DynamicFilter = ParseDynamicFilter(filterColumn.DynamicFilter);
			}
			else if (filterColumn.Top10 != null)
			{
				column.Type = "top10";
				column.TypeEnum = Bradavel.Coworker.Xlsx.FilterColumnType.Top10;
				column.Top10 = ParseTop10(filterColumn.Top10);
			}
			else if (filterColumn.ColorFilter != null)
			{
				column.Type = "colorFilter";
				column.TypeEnum = Bradavel.Coworker.Xlsx.FilterColumnType.ColorFilter;
				column.ColorFilter = ParseColorFilter(filterColumn.ColorFilter);
			}
			else if (filterColumn.IconFilter != null)
			{
				column.Type = "iconFilter";
				column.TypeEnum = Bradavel.Coworker.Xlsx.FilterColumnType.IconFilter;
				column.IconFilter = ParseIconFilter(filterColumn.IconFilter);
			}

			// A column with none of the six filter kinds is still added, carrying only its id and
			// button flags.
			autoFilter.Columns.Add(column);
		}

		// Parse sort state
		var sortState = autoFilterElement
			.Elements<DocumentFormat.OpenXml.Spreadsheet.SortState>()
			.FirstOrDefault();
		if (sortState != null)
		{
			autoFilter.SortState = ParseSortState(sortState);
		}

		return autoFilter;
	}

	/// <summary>
	/// Returns null when none of the Has flags reports a value, which lets callers drop items that
	/// carry no criteria.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.DateGroupItem? ParseDateGroupItem(
		DocumentFormat.OpenXml.Spreadsheet.DateGroupItem source
	)
	{
		var item = new Bradavel.Coworker.Xlsx.DateGroupItem();

		if (source.DateTimeGrouping != null && source.DateTimeGrouping.HasValue)
		{
			var grouping = MapDateTimeGrouping(source.DateTimeGrouping.Value);
			// A grouping that maps to Unspecified is not stored, so it cannot by itself keep the
			// item from being dropped.
			if (grouping != Bradavel.Coworker.Xlsx.DateTimeGrouping.Unspecified)
			{
				item.DateTimeGrouping = grouping;
			}
		}
		if (source.Year != null && source.Year.HasValue)
		{
			item.Year = source.Year.Value;
		}
		if (source.Month != null && source.Month.HasValue)
		{
			item.Month = source.Month.Value;
		}
		if (source.Day != null && source.Day.HasValue)
		{
			item.Day = source.Day.Value;
		}
		if (source.Hour != null && source.Hour.HasValue)
		{
			item.Hour = source.Hour.Value;
		}
		if (source.Minute != null && source.Minute.HasValue)
		{
			item.Minute = source.Minute.Value;
		}
		if (source.Second != null && source.Second.HasValue)
		{
			item.Second = source.Second.Value;
		}

		if (
			!item.HasDateTimeGrouping
			&& !item.HasYear
			&& !item.HasMonth
			&& !item.HasDay
			&& !item.HasHour
			&& !item.HasMinute
			&& !item.HasSecond
		)
		{
			return null;
		}

		return item;
	}

	/// <summary>
	/// The And flag is set only when present. Every custom filter is added, even one with an
	/// unmapped operator and no value.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.CustomFilters ParseCustomFilters(
		DocumentFormat.OpenXml.Spreadsheet.CustomFilters source
	)
	{
		var filters = new Bradavel.Coworker.Xlsx.CustomFilters();

		if (source.And != null && source.And.HasValue)
		{
			filters.And = source.And.Value;
		}

		foreach (
			var customFilter in source.Elements<DocumentFormat.OpenXml.Spreadsheet.CustomFilter >()
		)
		{
			var filter = new Bradavel.Coworker.Xlsx.CustomFilter();

			if (customFilter.Operator != null && customFilter.Operator.HasValue)
			{
				var op = MapCustomFilterOperator(customFilter.Operator.Value);
				// An operator that maps to Unspecified is left unset instead of being stored.
				if (op != Bradavel.Coworker.Xlsx.CustomFilterOperator.Unspecified)
				{
					filter.Operator = op;
				}
			}
			if (!string.IsNullOrEmpty(customFilter.Val?.Value))
			{
				filter.Value = customFilter.Val.Value;
			}

			filters.Filters.Add(filter);
		}

		return filters;
	}
}
