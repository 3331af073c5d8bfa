/*
 * Lists the states a marketplace download can report.
 */
using System.Diagnostics.CodeAnalysis;

namespace Obvoto.BaseClasses.Core.Marketplace;

public enum DownloadStatus
{
	Init,

	Downloading,

	Aborted,

	Completed,

	Failed,

	Queued
}
