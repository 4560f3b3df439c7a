/*
 * Checks that a fresh Project reports no change and that editing Site.Title1 marks it as changed.
 */
using ElroRex;
using Xunit;

namespace CalroNix.Tests
{
    public class MainWindowTests
    {
        // 終了・新規作成・開くの前の「変更を保存しますか?」は Project.IsChanged() で決まる。
        // 現場情報（Project の先頭側の要素）を変えても変更ありになること。
        [Fact]
        public void 現場情報の変更で保存確認が出る()
        {
            var prj = new Project();
            Assert.False(prj.IsChanged());
            prj.Site.Title1 = "業務";
            Assert.True(prj.IsChanged());
        }
    }
}
