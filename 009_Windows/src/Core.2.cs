#pragma warning disable // Disable all warnings
#pragma warning restore // Restore all warnings
