/*
 * Builds the report's object tree from parts that already exist. Each band, text, container and
 * dialog control is linked to its page and its parent, and then every band, page, group box and
 * the report itself gets its child list cleared and refilled in render order. Along the way it
 * hooks render handlers on six group headers and on the report's EndRender, registers thirty Sum
 * objects as aggregate functions, and fills the operator lists of four combo boxes. It ends by
 * declaring the columns of the Empresa and Operacoes sources, adding the SQL connection they share
 * and hooking the handlers that build their commands on connect.
 */
#region Using

using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Print;
using System;
using System.Collections.Generic;
using Stimulsoft.Controls;
using System.Net.Mail;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.Windows.Forms;

#endregion Using

namespace Reports
{
    /// <summary>
    /// Summary description for EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota.
    /// </summary>
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : StiReport
    {
        /// <summary>
        /// Call this once per report instance. The Clear calls make the band, page, group box, item
        /// and page lists exact. The event subscriptions and the Columns.AddRange calls have no
        /// matching clear, so a second call would attach every handler a second time and add each
        /// source's columns again.
        /// </summary>
        public void InitializeComponent5()
        {
            // Each component needs both Page and Parent. Page is the sheet it prints on, and
            // Parent is the band that positions it and repeats it for each group.
            this.Text110.Parent = this.GroupHeaderBand1;
            // GroupHeaderBand1 ends up with ten texts, Text109 through Text108, in the order of
            // that band's AddRange further down. The Parent set here and that list must agree: one
            // records the component's owner, and the other is the list the band walks when it
            // renders.
            this.Text111.Page = this.Resumo;
            this.Text111.Parent = this.GroupHeaderBand1;
            this.Text114.Page = this.Resumo;
            this.Text114.Parent = this.GroupHeaderBand1;
            this.Text115.Page = this.Resumo;
            this.Text115.Parent = this.GroupHeaderBand1;
            this.Text116.Page = this.Resumo;
            this.Text116.Parent = this.GroupHeaderBand1;
            this.Text117.Page = this.Resumo;
            this.Text117.Parent = this.GroupHeaderBand1;
            this.Text118.Page = this.Resumo;
            this.Text118.Parent = this.GroupHeaderBand1;
            this.Text119.Page = this.Resumo;
            this.Text119.Parent = this.GroupHeaderBand1;
            // Text108 is linked last here and is also last in GroupHeaderBand1's list, after
            // Text119. The list follows this assignment order rather than the numeric order of the
            // names.
            this.Text108.Page = this.Resumo;
            this.Text108.Parent = this.GroupHeaderBand1;

            // 
            // GroupHeaderBand2
            // 
            this.GroupHeaderBand2.Page = this.Resumo;
            // Group headers nest by their position in the page's list, not by Parent. That is why
            // GroupHeaderBand2 to GroupHeaderBand5 all take Resumo as Parent, even though each one
            // sits inside the group before it.
            this.GroupHeaderBand2.Parent = this.Resumo;
            // 
            // GroupHeaderBand3
            // 
            this.GroupHeaderBand3.Page = this.Resumo;
            // Nothing is parented to GroupHeaderBand3 or GroupHeaderBand4 in this method, and
            // neither gets a render hook. By mirrored position they are closed by GroupFooterBand3
            // and GroupFooterBand2, which are also empty here, so those two levels break groups
            // without any text of their own in this layout.
            this.GroupHeaderBand3.Parent = this.Resumo;
            // 
            // GroupHeaderBand4
            // 
            this.GroupHeaderBand4.Page = this.Resumo;
            this.GroupHeaderBand4.Parent = this.Resumo;
            // 
            // GroupHeaderBand5
            // 
            this.GroupHeaderBand5.Page = this.Resumo;
            // GroupHeaderBand5 is the last header before DataBand1, so it is the innermost level.
            // It starts a new instance whenever its own condition changes or any of the four outer
            // groups starts a new one.
            this.GroupHeaderBand5.Parent = this.Resumo;
            // 
            // DataBand1
            // 
            this.DataBand1.Page = this.Resumo;
            // DataBand1 separates the five headers from the five footers in Resumo's list. All of
            // these bands share Resumo as Parent, so only their positions around DataBand1 tell
            // headers and footers apart.
            this.DataBand1.Parent = this.Resumo;
            // 
            // GroupFooterBand1
            // 
            this.GroupFooterBand1.Page = this.Resumo;
            // GroupFooterBand1 is the first footer after DataBand1, so by mirrored position it
            // closes GroupHeaderBand5, not GroupHeaderBand1 as its number suggests. It has nine
            // texts. Only Text123, Text124, Text125, Text127 and Text128 have Sum objects in the
            // aggregate list, while Text121, Text122, Text126 and Text120 have none registered.
            this.GroupFooterBand1.Parent = this.Resumo;
            this.Text121.Page = this.Resumo;
            this.Text121.Parent = this.GroupFooterBand1;
            this.Text122.Page = this.Resumo;
            this.Text122.Parent = this.GroupFooterBand1;
            this.Text123.Page = this.Resumo;
            this.Text123.Parent = this.GroupFooterBand1;
            this.Text124.Page = this.Resumo;
            this.Text124.Parent = this.GroupFooterBand1;
            this.Text125.Page = this.Resumo;
            this.Text125.Parent = this.GroupFooterBand1;
            this.Text126.Page = this.Resumo;
            this.Text126.Parent = this.GroupFooterBand1;
            this.Text127.Page = this.Resumo;
            this.Text127.Parent = this.GroupFooterBand1;
            this.Text128.Page = this.Resumo;
            this.Text128.Parent = this.GroupFooterBand1;
            this.Text120.Page = this.Resumo;
            this.Text120.Parent = this.GroupFooterBand1;
            // 
            // GroupFooterBand2
            // 
            this.GroupFooterBand2.Page = this.Resumo;
            // GroupFooterBand2 and GroupFooterBand3 get no children in this method. They close
            // GroupHeaderBand4 and GroupHeaderBand3, the two headers that are also empty, and they
            // keep Resumo at five headers and five footers.
            this.GroupFooterBand2.Parent = this.Resumo;
            // 
            // GroupFooterBand3
            // 
            this.GroupFooterBand3.Page = this.Resumo;
            this.GroupFooterBand3.Parent = this.Resumo;
            // 
            // GroupFooterBand4
            // 
            this.GroupFooterBand4.Page = this.Resumo;
            // GroupFooterBand4 is the fourth footer after DataBand1 and closes GroupHeaderBand2,
            // one of the hooked headers. Of its six texts, Text129 has no Sum object, while
            // Text130 to Text134 each have one, so the footer holds five summed cells per
            // GroupHeaderBand2 group.
            this.GroupFooterBand4.Parent = this.Resumo;
            this.Text129.Page = this.Resumo;
            this.Text129.Parent = this.GroupFooterBand4;
            this.Text130.Page = this.Resumo;
            this.Text130.Parent = this.GroupFooterBand4;
            this.Text131.Page = this.Resumo;
            this.Text131.Parent = this.GroupFooterBand4;
            this.Text132.Page = this.Resumo;
            this.Text132.Parent = this.GroupFooterBand4;
            this.Text133.Page = this.Resumo;
            this.Text133.Parent = this.GroupFooterBand4;
            this.Text134.Page = this.Resumo;
            this.Text134.Parent = this.GroupFooterBand4;
            // 
            // GroupFooterBand5
            // 
            this.GroupFooterBand5.Page = this.Resumo;
            // GroupFooterBand5 is the last footer and closes GroupHeaderBand1, the outermost
            // group. The sums behind Text136 to Text140 therefore cover every data row of one
            // GroupHeaderBand1 instance. Text135 is the only one of its six texts without a Sum
            // object.
            this.GroupFooterBand5.Parent = this.Resumo;
            this.Text135.Page = this.Resumo;
            this.Text135.Parent = this.GroupFooterBand5;
            this.Text136.Page = this.Resumo;
            this.Text136.Parent = this.GroupFooterBand5;
            this.Text137.Page = this.Resumo;
            this.Text137.Parent = this.GroupFooterBand5;
            this.Text138.Page = this.Resumo;
            this.Text138.Parent = this.GroupFooterBand5;
            this.Text139.Page = this.Resumo;
            this.Text139.Parent = this.GroupFooterBand5;
            this.Text140.Page = this.Resumo;
            this.Text140.Parent = this.GroupFooterBand5;
            // 
            // Operações
            // 
            this.Operações.Page = this.Operações;
            // Report = this binds the page to this report instance. Operações, Entrada_de_Nota,
            // Emissao_de_Nota and Cupom_Fiscal each get the same three assignments here: Page set
            // to the page itself, Report, and a watermark. Form1 gets only the first two.
            this.Operações.Report = this;
            // Each page has its own watermark object, so changing one page's watermark does not
            // affect the others.
            this.Operações.Watermark = this.Operações_Watermark;
            // 
            // PageHeaderBand2
            // 
            this.PageHeaderBand2.Page = this.Operações;
            // All five page header bands in this method, PageHeaderBand1 to PageHeaderBand5, end
            // up with eleven children: ten texts and one container. For this band they are Text58,
            // Text49 to Text57, and Container2.
            this.PageHeaderBand2.Parent = this.Operações;
            this.Text58.Page = this.Operações;
            this.Text58.Parent = this.PageHeaderBand2;
            this.Text49.Page = this.Operações;
            this.Text49.Parent = this.PageHeaderBand2;
            this.Text50.Page = this.Operações;
            this.Text50.Parent = this.PageHeaderBand2;
            this.Text51.Page = this.Operações;
            this.Text51.Parent = this.PageHeaderBand2;
            this.Text52.Page = this.Operações;
            this.Text52.Parent = this.PageHeaderBand2;
            this.Text53.Page = this.Operações;
            this.Text53.Parent = this.PageHeaderBand2;
            this.Text54.Page = this.Operações;
            this.Text54.Parent = this.PageHeaderBand2;
            this.Text55.Page = this.Operações;
            this.Text55.Parent = this.PageHeaderBand2;
            this.Text56.Page = this.Operações;
            this.Text56.Parent = this.PageHeaderBand2;
            this.Text57.Page = this.Operações;
            this.Text57.Parent = this.PageHeaderBand2;
            // Container2 is a direct child of the band, like the texts around it. No component in
            // this method names it as Parent, so it holds no children of its own here.
            this.Container2.Page = this.Operações;
            this.Container2.Parent = this.PageHeaderBand2;
            // 
            // PageFooterBand1
            // 
            this.PageFooterBand1.Page = this.Operações;
            // Each of the five page footer bands in this method gets exactly two children; here
            // they are Text59 and Text60.
            this.PageFooterBand1.Parent = this.Operações;
            this.Text59.Page = this.Operações;
            this.Text59.Parent = this.PageFooterBand1;
            this.Text60.Page = this.Operações;
            this.Text60.Parent = this.PageFooterBand1;
            // 
            // GroupHeaderBand17
            // 
            this.GroupHeaderBand17.Page = this.Operações;
            // GroupHeaderBand17 is the outermost of the six headers on Operações and has one text,
            // Text101. By mirrored position it is closed by GroupFooterBand8, the last band in the
            // page list, which gets no children here. It is the only header on this page that has
            // its own text but no render hook.
            this.GroupHeaderBand17.Parent = this.Operações;
            this.Text101.Page = this.Operações;
            this.Text101.Parent = this.GroupHeaderBand17;
            // 
            // GroupHeaderBand18
            // 
            this.GroupHeaderBand18.Page = this.Operações;
            // GroupHeaderBand18 carries ten texts, the same count as GroupHeaderBand1 on Resumo,
            // and is closed by GroupFooterBand22, the fifth footer after DataBand4. The numbers in
            // the names do not pair bands: GroupFooterBand22 closes this header, while the header
            // named GroupHeaderBand22 is closed by GroupFooterBand17.
            this.GroupHeaderBand18.Parent = this.Operações;
            this.Text102.Page = this.Operações;
            this.Text102.Parent = this.GroupHeaderBand18;
            this.Text112.Page = this.Operações;
            this.Text112.Parent = this.GroupHeaderBand18;
            this.Text113.Page = this.Operações;
            this.Text113.Parent = this.GroupHeaderBand18;
            this.Text141.Page = this.Operações;
            this.Text141.Parent = this.GroupHeaderBand18;
            this.Text142.Page = this.Operações;
            this.Text142.Parent = this.GroupHeaderBand18;
            this.Text143.Page = this.Operações;
            this.Text143.Parent = this.GroupHeaderBand18;
            this.Text144.Page = this.Operações;
            this.Text144.Parent = this.GroupHeaderBand18;
            this.Text145.Page = this.Operações;
            this.Text145.Parent = this.GroupHeaderBand18;
            this.Text146.Page = this.Operações;
            this.Text146.Parent = this.GroupHeaderBand18;
            this.Text147.Page = this.Operações;
            this.Text147.Parent = this.GroupHeaderBand18;
            // 
            // GroupHeaderBand19
            // 
            this.GroupHeaderBand19.Page = this.Operações;
            // GroupHeaderBand19 gets render hooks but no children. Its closing footer, the fourth
            // after DataBand4, is GroupFooterBand20, which holds one plain text and five summed
            // ones.
            this.GroupHeaderBand19.Parent = this.Operações;
            // 
            // GroupHeaderBand20
            // 
            this.GroupHeaderBand20.Page = this.Operações;
            // GroupHeaderBand20 and GroupHeaderBand21 have no children and no hooks. The footers
            // at their mirrored positions, GroupFooterBand7 and GroupFooterBand6, are empty as
            // well.
            this.GroupHeaderBand20.Parent = this.Operações;
            // 
            // GroupHeaderBand21
            // 
            this.GroupHeaderBand21.Page = this.Operações;
            this.GroupHeaderBand21.Parent = this.Operações;
            // 
            // GroupHeaderBand22
            // 
            this.GroupHeaderBand22.Page = this.Operações;
            // GroupHeaderBand22 sits directly before DataBand4, which makes it the innermost level
            // on Operações. GroupFooterBand17, the first footer after DataBand4, closes it.
            this.GroupHeaderBand22.Parent = this.Operações;
            // 
            // DataBand4
            // 
            this.DataBand4.Page = this.Operações;
            // DataBand4 is the pivot of Operações' list, with six group headers before it and six
            // footers after it, and it repeats once per row of its source.
            this.DataBand4.Parent = this.Operações;
            // 
            // GroupFooterBand17
            // 
            this.GroupFooterBand17.Page = this.Operações;
            // GroupFooterBand17 mirrors GroupFooterBand1 on Resumo. It has nine texts: Text151,
            // Text152, Text153, Text155 and Text156 have Sum objects, and Text148, Text150,
            // Text154 and Text149 do not. Because it is the innermost footer, its sums cover only
            // the rows of one GroupHeaderBand22 group.
            this.GroupFooterBand17.Parent = this.Operações;
            this.Text148.Page = this.Operações;
            this.Text148.Parent = this.GroupFooterBand17;
            this.Text150.Page = this.Operações;
            this.Text150.Parent = this.GroupFooterBand17;
            this.Text151.Page = this.Operações;
            this.Text151.Parent = this.GroupFooterBand17;
            this.Text152.Page = this.Operações;
            this.Text152.Parent = this.GroupFooterBand17;
            this.Text153.Page = this.Operações;
            this.Text153.Parent = this.GroupFooterBand17;
            this.Text154.Page = this.Operações;
            this.Text154.Parent = this.GroupFooterBand17;
            this.Text155.Page = this.Operações;
            this.Text155.Parent = this.GroupFooterBand17;
            this.Text156.Page = this.Operações;
            this.Text156.Parent = this.GroupFooterBand17;
            this.Text149.Page = this.Operações;
            this.Text149.Parent = this.GroupFooterBand17;
            // 
            // GroupFooterBand6
            // 
            this.GroupFooterBand6.Page = this.Operações;
            // GroupFooterBand6 and GroupFooterBand7 close GroupHeaderBand21 and GroupHeaderBand20
            // and have no children. They keep this page at six footers against six headers.
            this.GroupFooterBand6.Parent = this.Operações;
            // 
            // GroupFooterBand7
            // 
            this.GroupFooterBand7.Page = this.Operações;
            this.GroupFooterBand7.Parent = this.Operações;
            // 
            // GroupFooterBand20
            // 
            this.GroupFooterBand20.Page = this.Operações;
            // GroupFooterBand20 holds Text157 plus five summed texts, Text158 to Text162, for each
            // GroupHeaderBand19 group. It has the same shape as GroupFooterBand4 on Resumo.
            this.GroupFooterBand20.Parent = this.Operações;
            this.Text157.Page = this.Operações;
            this.Text157.Parent = this.GroupFooterBand20;
            this.Text158.Page = this.Operações;
            this.Text158.Parent = this.GroupFooterBand20;
            this.Text159.Page = this.Operações;
            this.Text159.Parent = this.GroupFooterBand20;
            this.Text160.Page = this.Operações;
            this.Text160.Parent = this.GroupFooterBand20;
            this.Text161.Page = this.Operações;
            this.Text161.Parent = this.GroupFooterBand20;
            this.Text162.Page = this.Operações;
            this.Text162.Parent = this.GroupFooterBand20;
            // 
            // GroupFooterBand22
            // 
            this.GroupFooterBand22.Page = this.Operações;
            // GroupFooterBand22 has the same shape: Text163 has no Sum object, and Text164 to
            // Text168 have one each. It closes GroupHeaderBand18.
            this.GroupFooterBand22.Parent = this.Operações;
            this.Text163.Page = this.Operações;
            this.Text163.Parent = this.GroupFooterBand22;
            this.Text164.Page = this.Operações;
            this.Text164.Parent = this.GroupFooterBand22;
            this.Text165.Page = this.Operações;
            this.Text165.Parent = this.GroupFooterBand22;
            this.Text166.Page = this.Operações;
            this.Text166.Parent = this.GroupFooterBand22;
            this.Text167.Page = this.Operações;
            this.Text167.Parent = this.GroupFooterBand22;
            this.Text168.Page = this.Operações;
            this.Text168.Parent = this.GroupFooterBand22;
            // 
            // GroupFooterBand8
            // 
            this.GroupFooterBand8.Page = this.Operações;
            // GroupFooterBand8 is the last footer on Operações and closes GroupHeaderBand17, the
            // outermost group.
            this.GroupFooterBand8.Parent = this.Operações;
            // 
            // Entrada_de_Nota
            // 
            this.Entrada_de_Nota.Page = this.Entrada_de_Nota;
            // Entrada_de_Nota names its group bands after what they group. The Header and Footer
            // bands with the same suffix sit at mirrored positions in the page list, so here name
            // and pairing agree: HeaderNota, the seventh header, is closed by FooterNota, the
            // first footer.
            this.Entrada_de_Nota.Report = this;
            this.Entrada_de_Nota.Watermark = this.Entrada_de_Nota_Watermark;
            // 
            // PageHeaderBand1
            // 
            this.PageHeaderBand1.Page = this.Entrada_de_Nota;
            // PageHeaderBand1 has the same eleven-child shape as the other page headers: Text4,
            // Text14, Text15, Text17, Text23, Text26 to Text29, Container1 and Text1.
            this.PageHeaderBand1.Parent = this.Entrada_de_Nota;
            this.Text4.Page = this.Entrada_de_Nota;
            this.Text4.Parent = this.PageHeaderBand1;
            this.Text14.Page = this.Entrada_de_Nota;
            this.Text14.Parent = this.PageHeaderBand1;
            this.Text15.Page = this.Entrada_de_Nota;
            this.Text15.Parent = this.PageHeaderBand1;
            this.Text17.Page = this.Entrada_de_Nota;
            this.Text17.Parent = this.PageHeaderBand1;
            this.Text23.Page = this.Entrada_de_Nota;
            this.Text23.Parent = this.PageHeaderBand1;
            this.Text26.Page = this.Entrada_de_Nota;
            this.Text26.Parent = this.PageHeaderBand1;
            this.Text27.Page = this.Entrada_de_Nota;
            this.Text27.Parent = this.PageHeaderBand1;
            this.Text28.Page = this.Entrada_de_Nota;
            this.Text28.Parent = this.PageHeaderBand1;
            this.Text29.Page = this.Entrada_de_Nota;
            this.Text29.Parent = this.PageHeaderBand1;
            this.Container1.Page = this.Entrada_de_Nota;
            this.Container1.Parent = this.PageHeaderBand1;
            this.Text1.Page = this.Entrada_de_Nota;
            this.Text1.Parent = this.PageHeaderBand1;
            // 
            // PageFooterBand2
            // 
            this.PageFooterBand2.Page = this.Entrada_de_Nota;
            this.PageFooterBand2.Parent = this.Entrada_de_Nota;
            this.Text30.Page = this.Entrada_de_Nota;
            this.Text30.Parent = this.PageFooterBand2;
            this.Text31.Page = this.Entrada_de_Nota;
            this.Text31.Parent = this.PageFooterBand2;
            // 
            // HeaderOrigem
            // 
            this.HeaderOrigem.Page = this.Entrada_de_Nota;
            // HeaderOrigem is the outermost group on this page. Like HeaderTipoOperacao,
            // HeaderSitTrib, HeaderCfop and HeaderAliquotaPis, it gets no children here; only the
            // two innermost headers carry text.
            this.HeaderOrigem.Parent = this.Entrada_de_Nota;
            // 
            // HeaderTipoOperacao
            // 
            this.HeaderTipoOperacao.Page = this.Entrada_de_Nota;
            this.HeaderTipoOperacao.Parent = this.Entrada_de_Nota;
            // 
            // HeaderSitTrib
            // 
            this.HeaderSitTrib.Page = this.Entrada_de_Nota;
            this.HeaderSitTrib.Parent = this.Entrada_de_Nota;
            // 
            // HeaderCfop
            // 
            this.HeaderCfop.Page = this.Entrada_de_Nota;
            this.HeaderCfop.Parent = this.Entrada_de_Nota;
            // 
            // HeaderAliquotaPis
            // 
            this.HeaderAliquotaPis.Page = this.Entrada_de_Nota;
            this.HeaderAliquotaPis.Parent = this.Entrada_de_Nota;
            // 
            // HeaderAliquotaCofins
            // 
            this.HeaderAliquotaCofins.Page = this.Entrada_de_Nota;
            // HeaderAliquotaCofins is the sixth of seven headers and holds one text, Text34. The
            // other two detail pages have the same one-text slot at their sixth header:
            // GroupHeaderBand11 with Text21, and GroupHeaderBand24 with Text45.
            this.HeaderAliquotaCofins.Parent = this.Entrada_de_Nota;
            this.Text34.Page = this.Entrada_de_Nota;
            this.Text34.Parent = this.HeaderAliquotaCofins;
            // 
            // HeaderNota
            // 
            this.HeaderNota.Page = this.Entrada_de_Nota;
            // HeaderNota, the innermost header, holds two texts, Text2 and Text3. This matches the
            // two-text innermost headers GroupHeaderBand12 and GroupHeaderBand25 on the other
            // detail pages.
            this.HeaderNota.Parent = this.Entrada_de_Nota;
            this.Text2.Page = this.Entrada_de_Nota;
            this.Text2.Parent = this.HeaderNota;
            this.Text3.Page = this.Entrada_de_Nota;
            this.Text3.Parent = this.HeaderNota;
            // 
            // DadosItem
            // 
            this.DadosItem.Page = this.Entrada_de_Nota;
            // DadosItem is this page's data band. It sits between HeaderNota and FooterNota and
            // holds the single text Text9, printed for each row.
            this.DadosItem.Parent = this.Entrada_de_Nota;
            this.Text9.Page = this.Entrada_de_Nota;
            this.Text9.Parent = this.DadosItem;
            // The footer bands here sit directly on the page rather than in a band. Their order in
            // the page collection decides which header each one closes.
            this.FooterNota.Page = this.Entrada_de_Nota;
            // None of the seven footers here gets children in this method, and none of the thirty
            // Sum objects in the aggregate list belongs to this page. In this layout they close
            // their groups without printing totals.
            this.FooterNota.Parent = this.Entrada_de_Nota;
            this.FooterAliquotaCofins.Page = this.Entrada_de_Nota;
            this.FooterAliquotaCofins.Parent = this.Entrada_de_Nota;
            this.FooterAliquotaPis.Page = this.Entrada_de_Nota;
            this.FooterAliquotaPis.Parent = this.Entrada_de_Nota;
            this.FooterCfop.Page = this.Entrada_de_Nota;
            this.FooterCfop.Parent = this.Entrada_de_Nota;
            this.FooterSitTrib.Page = this.Entrada_de_Nota;
            this.FooterSitTrib.Parent = this.Entrada_de_Nota;
            this.FooterTipoOperacao.Page = this.Entrada_de_Nota;
            this.FooterTipoOperacao.Parent = this.Entrada_de_Nota;
            this.FooterOrigem.Page = this.Entrada_de_Nota;
            this.FooterOrigem.Parent = this.Entrada_de_Nota;
            // 
            // Emissao_de_Nota
            // 
            this.Emissao_de_Nota.Page = this.Emissao_de_Nota;
            // Emissao_de_Nota gets the same page setup as Entrada_de_Nota, but its group bands are
            // numbered rather than named. That makes the header-footer pairing less obvious; it is
            // traced at this page's band list below.
            this.Emissao_de_Nota.Report = this;
            this.Emissao_de_Nota.Watermark = this.Emissao_de_Nota_Watermark;
            // 
            // PageHeaderBand4
            // 
            this.PageHeaderBand4.Page = this.Emissao_de_Nota;
            // PageHeaderBand4 holds Text5 to Text8, Text10 to Text13, Text16, Container4 and
            // Text18, the same eleven-child shape.
            this.PageHeaderBand4.Parent = this.Emissao_de_Nota;
            this.Text5.Page = this.Emissao_de_Nota;
            this.Text5.Parent = this.PageHeaderBand4;
            this.Text6.Page = this.Emissao_de_Nota;
            this.Text6.Parent = this.PageHeaderBand4;
            this.Text7.Page = this.Emissao_de_Nota;
            this.Text7.Parent = this.PageHeaderBand4;
            this.Text8.Page = this.Emissao_de_Nota;
            this.Text8.Parent = this.PageHeaderBand4;
            this.Text10.Page = this.Emissao_de_Nota;
            this.Text10.Parent = this.PageHeaderBand4;
            this.Text11.Page = this.Emissao_de_Nota;
            this.Text11.Parent = this.PageHeaderBand4;
            this.Text12.Page = this.Emissao_de_Nota;
            this.Text12.Parent = this.PageHeaderBand4;
            this.Text13.Page = this.Emissao_de_Nota;
            this.Text13.Parent = this.PageHeaderBand4;
            this.Text16.Page = this.Emissao_de_Nota;
            this.Text16.Parent = this.PageHeaderBand4;
            this.Container4.Page = this.Emissao_de_Nota;
            this.Container4.Parent = this.PageHeaderBand4;
            this.Text18.Page = this.Emissao_de_Nota;
            this.Text18.Parent = this.PageHeaderBand4;
            // 
            // PageFooterBand4
            // 
            this.PageFooterBand4.Page = this.Emissao_de_Nota;
            this.PageFooterBand4.Parent = this.Emissao_de_Nota;
            this.Text19.Page = this.Emissao_de_Nota;
            this.Text19.Parent = this.PageFooterBand4;
            this.Text20.Page = this.Emissao_de_Nota;
            this.Text20.Parent = this.PageFooterBand4;
            // 
            // GroupHeaderBand6
            // 
            this.GroupHeaderBand6.Page = this.Emissao_de_Nota;
            // GroupHeaderBand6 is the outermost of seven headers on this page. It and
            // GroupHeaderBand7 to GroupHeaderBand10 get no children, which leaves text only in the
            // two innermost headers and the data band, the same shape as Entrada_de_Nota.
            this.GroupHeaderBand6.Parent = this.Emissao_de_Nota;
            // 
            // GroupHeaderBand7
            // 
            this.GroupHeaderBand7.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand7.Parent = this.Emissao_de_Nota;
            // 
            // GroupHeaderBand8
            // 
            this.GroupHeaderBand8.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand8.Parent = this.Emissao_de_Nota;
            // 
            // GroupHeaderBand9
            // 
            this.GroupHeaderBand9.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand9.Parent = this.Emissao_de_Nota;
            // 
            // GroupHeaderBand10
            // 
            this.GroupHeaderBand10.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand10.Parent = this.Emissao_de_Nota;
            // 
            // GroupHeaderBand11
            // 
            this.GroupHeaderBand11.Page = this.Emissao_de_Nota;
            // GroupHeaderBand11 is the sixth of seven headers and holds Text21. By mirrored
            // position it is closed by GroupFooterBand10, the second footer after DataBand2.
            this.GroupHeaderBand11.Parent = this.Emissao_de_Nota;
            this.Text21.Page = this.Emissao_de_Nota;
            this.Text21.Parent = this.GroupHeaderBand11;
            // 
            // GroupHeaderBand12
            // 
            this.GroupHeaderBand12.Page = this.Emissao_de_Nota;
            // GroupHeaderBand12 is the innermost header, with Text22 and Text24. It is closed by
            // GroupFooterBand9, the first footer after DataBand2.
            this.GroupHeaderBand12.Parent = this.Emissao_de_Nota;
            this.Text22.Page = this.Emissao_de_Nota;
            this.Text22.Parent = this.GroupHeaderBand12;
            this.Text24.Page = this.Emissao_de_Nota;
            this.Text24.Parent = this.GroupHeaderBand12;
            // 
            // DataBand2
            // 
            this.DataBand2.Page = this.Emissao_de_Nota;
            // DataBand2 holds one text, Text25, printed per row.
            this.DataBand2.Parent = this.Emissao_de_Nota;
            this.Text25.Page = this.Emissao_de_Nota;
            this.Text25.Parent = this.DataBand2;
            // 
            // GroupFooterBand9
            // 
            this.GroupFooterBand9.Page = this.Emissao_de_Nota;
            // Footers here pair with headers by position, not by number. GroupFooterBand9 closes
            // GroupHeaderBand12, GroupFooterBand10 closes GroupHeaderBand11, and so on up to
            // GroupFooterBand15, which closes GroupHeaderBand6. None of the seven footers gets
            // children in this method.
            this.GroupFooterBand9.Parent = this.Emissao_de_Nota;
            // 
            // GroupFooterBand10
            // 
            this.GroupFooterBand10.Page = this.Emissao_de_Nota;
            this.GroupFooterBand10.Parent = this.Emissao_de_Nota;
            // 
            // GroupFooterBand11
            // 
            this.GroupFooterBand11.Page = this.Emissao_de_Nota;
            this.GroupFooterBand11.Parent = this.Emissao_de_Nota;
            // 
            // GroupFooterBand12
            // 
            this.GroupFooterBand12.Page = this.Emissao_de_Nota;
            this.GroupFooterBand12.Parent = this.Emissao_de_Nota;
            // 
            // GroupFooterBand13
            // 
            this.GroupFooterBand13.Page = this.Emissao_de_Nota;
            this.GroupFooterBand13.Parent = this.Emissao_de_Nota;
            // 
            // GroupFooterBand14
            // 
            this.GroupFooterBand14.Page = this.Emissao_de_Nota;
            this.GroupFooterBand14.Parent = this.Emissao_de_Nota;
            // 
            // GroupFooterBand15
            // 
            this.GroupFooterBand15.Page = this.Emissao_de_Nota;
            this.GroupFooterBand15.Parent = this.Emissao_de_Nota;
            // 
            // Cupom_Fiscal
            // 
            this.Cupom_Fiscal.Page = this.Cupom_Fiscal;
            // Cupom_Fiscal repeats the Emissao_de_Nota layout: a page header and footer, seven
            // numbered group headers, DataBand3 and seven footers.
            this.Cupom_Fiscal.Report = this;
            this.Cupom_Fiscal.Watermark = this.Cupom_Fiscal_Watermark;
            // 
            // PageHeaderBand5
            // 
            this.PageHeaderBand5.Page = this.Cupom_Fiscal;
            // PageHeaderBand5 holds Text32, Text33, Text35 to Text41, Container5 and Text42.
            // Text34 is not among them because it belongs to HeaderAliquotaCofins on
            // Entrada_de_Nota.
            this.PageHeaderBand5.Parent = this.Cupom_Fiscal;
            this.Text32.Page = this.Cupom_Fiscal;
            this.Text32.Parent = this.PageHeaderBand5;
            this.Text33.Page = this.Cupom_Fiscal;
            this.Text33.Parent = this.PageHeaderBand5;
            this.Text35.Page = this.Cupom_Fiscal;
            this.Text35.Parent = this.PageHeaderBand5;
            this.Text36.Page = this.Cupom_Fiscal;
            this.Text36.Parent = this.PageHeaderBand5;
            this.Text37.Page = this.Cupom_Fiscal;
            this.Text37.Parent = this.PageHeaderBand5;
            this.Text38.Page = this.Cupom_Fiscal;
            this.Text38.Parent = this.PageHeaderBand5;
            this.Text39.Page = this.Cupom_Fiscal;
            this.Text39.Parent = this.PageHeaderBand5;
            this.Text40.Page = this.Cupom_Fiscal;
            this.Text40.Parent = this.PageHeaderBand5;
            this.Text41.Page = this.Cupom_Fiscal;
            this.Text41.Parent = this.PageHeaderBand5;
            this.Container5.Page = this.Cupom_Fiscal;
            this.Container5.Parent = this.PageHeaderBand5;
            this.Text42.Page = this.Cupom_Fiscal;
            this.Text42.Parent = this.PageHeaderBand5;
            // 
            // PageFooterBand5
            // 
            this.PageFooterBand5.Page = this.Cupom_Fiscal;
            this.PageFooterBand5.Parent = this.Cupom_Fiscal;
            this.Text43.Page = this.Cupom_Fiscal;
            this.Text43.Parent = this.PageFooterBand5;
            this.Text44.Page = this.Cupom_Fiscal;
            this.Text44.Parent = this.PageFooterBand5;
            // 
            // GroupHeaderBand13
            // 
            this.GroupHeaderBand13.Page = this.Cupom_Fiscal;
            // GroupHeaderBand13 opens the outermost group here. Header numbers jump from 16 to 23
            // further down, and footer numbers skip 17, 20 and 22, because those bands sit on
            // Operações. Nesting is decided by position in the page list, not by the number.
            this.GroupHeaderBand13.Parent = this.Cupom_Fiscal;
            // 
            // GroupHeaderBand14
            // 
            this.GroupHeaderBand14.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand14.Parent = this.Cupom_Fiscal;
            // 
            // GroupHeaderBand15
            // 
            this.GroupHeaderBand15.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand15.Parent = this.Cupom_Fiscal;
            // 
            // GroupHeaderBand16
            // 
            this.GroupHeaderBand16.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand16.Parent = this.Cupom_Fiscal;
            // 
            // GroupHeaderBand23
            // 
            this.GroupHeaderBand23.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand23.Parent = this.Cupom_Fiscal;
            // 
            // GroupHeaderBand24
            // 
            this.GroupHeaderBand24.Page = this.Cupom_Fiscal;
            // GroupHeaderBand24 is the sixth of seven headers and holds Text45. By mirrored
            // position it is closed by GroupFooterBand18, the second footer after DataBand3, not
            // by GroupFooterBand24.
            this.GroupHeaderBand24.Parent = this.Cupom_Fiscal;
            this.Text45.Page = this.Cupom_Fiscal;
            this.Text45.Parent = this.GroupHeaderBand24;
            // 
            // GroupHeaderBand25
            // 
            this.GroupHeaderBand25.Page = this.Cupom_Fiscal;
            // GroupHeaderBand25 is the innermost header, with Text46 and Text47, and is closed by
            // GroupFooterBand16, the first footer after DataBand3. GroupFooterBand25, last in the
            // list, closes GroupHeaderBand13 instead.
            this.GroupHeaderBand25.Parent = this.Cupom_Fiscal;
            this.Text46.Page = this.Cupom_Fiscal;
            this.Text46.Parent = this.GroupHeaderBand25;
            this.Text47.Page = this.Cupom_Fiscal;
            this.Text47.Parent = this.GroupHeaderBand25;
            // 
            // DataBand3
            // 
            this.DataBand3.Page = this.Cupom_Fiscal;
            // DataBand3 holds the single per-row text Text48.
            this.DataBand3.Parent = this.Cupom_Fiscal;
            this.Text48.Page = this.Cupom_Fiscal;
            this.Text48.Parent = this.DataBand3;
            // 
            // GroupFooterBand16
            // 
            this.GroupFooterBand16.Page = this.Cupom_Fiscal;
            // As on Emissao_de_Nota, none of the seven footers gets children here, but each of the
            // seven headers still has a footer at its mirrored position.
            this.GroupFooterBand16.Parent = this.Cupom_Fiscal;
            // 
            // GroupFooterBand18
            // 
            this.GroupFooterBand18.Page = this.Cupom_Fiscal;
            this.GroupFooterBand18.Parent = this.Cupom_Fiscal;
            // 
            // GroupFooterBand19
            // 
            this.GroupFooterBand19.Page = this.Cupom_Fiscal;
            this.GroupFooterBand19.Parent = this.Cupom_Fiscal;
            // 
            // GroupFooterBand21
            // 
            this.GroupFooterBand21.Page = this.Cupom_Fiscal;
            this.GroupFooterBand21.Parent = this.Cupom_Fiscal;
            // 
            // GroupFooterBand23
            // 
            this.GroupFooterBand23.Page = this.Cupom_Fiscal;
            this.GroupFooterBand23.Parent = this.Cupom_Fiscal;
            // 
            // GroupFooterBand24
            // 
            this.GroupFooterBand24.Page = this.Cupom_Fiscal;
            this.GroupFooterBand24.Parent = this.Cupom_Fiscal;
            // 
            // GroupFooterBand25
            // 
            this.GroupFooterBand25.Page = this.Cupom_Fiscal;
            this.GroupFooterBand25.Parent = this.Cupom_Fiscal;
            // 
            // Form1
            // 
            this.Form1.Page = this.Form1;
            // Form1 gets Page and Report, but unlike the four report pages set up above it gets no
            // watermark.
            this.Form1.Report = this;
            // 
            // DataInicial
            // 
            this.DataInicial.Page = this.Form1;
            // DataInicial and DataFinal sit directly on Form1, outside both group boxes, so their
            // positions are relative to the form.
            this.DataInicial.Parent = this.Form1;
            // 
            // DataFinal
            // 
            this.DataFinal.Page = this.Form1;
            this.DataFinal.Parent = this.Form1;
            // 
            // ButtonControl1
            // 
            this.ButtonControl1.Page = this.Form1;
            // ButtonControl1 and ButtonControl2 are also direct children of Form1.
            this.ButtonControl1.Parent = this.Form1;
            // 
            // ButtonControl2
            // 
            this.ButtonControl2.Page = this.Form1;
            this.ButtonControl2.Parent = this.Form1;
            // 
            // LabelControl3
            // 
            this.LabelControl3.Page = this.Form1;
            // LabelControl3, LabelControl4 and LabelControl5 are the form's three labels, and all
            // are direct children of Form1.
            this.LabelControl3.Parent = this.Form1;
            // 
            // LabelControl4
            // 
            this.LabelControl4.Page = this.Form1;
            this.LabelControl4.Parent = this.Form1;
            // 
            // LabelControl5
            // 
            this.LabelControl5.Page = this.Form1;
            this.LabelControl5.Parent = this.Form1;
            // 
            // GroupBoxControl1
            // 
            this.GroupBoxControl1.Page = this.Form1;
            // GroupBoxControl1 is the first of two group boxes on Form1. It owns four checkboxes,
            // chkEntrada, chkEmissao, chkCupons and chkItens, each with Form1 as Page and the box
            // as Parent.
            this.GroupBoxControl1.Parent = this.Form1;
            // 
            // chkEntrada
            // 
            this.chkEntrada.Page = this.Form1;
            // The checkboxes sit inside the group box. Their coordinates are relative to the box,
            // not to the form.
            this.chkEntrada.Parent = this.GroupBoxControl1;
            // 
            // chkEmissao
            // 
            this.chkEmissao.Page = this.Form1;
            this.chkEmissao.Parent = this.GroupBoxControl1;
            // 
            // chkCupons
            // 
            this.chkCupons.Page = this.Form1;
            this.chkCupons.Parent = this.GroupBoxControl1;
            // 
            // chkItens
            // 
            this.chkItens.Page = this.Form1;
            this.chkItens.Parent = this.GroupBoxControl1;
            // 
            // GroupBoxControl2
            // 
            this.GroupBoxControl2.Page = this.Form1;
            // GroupBoxControl2 owns twelve controls. Each of CST, CFOP, PIS rate and COFINS rate
            // has a checkbox, a text box and an operator combo box.
            this.GroupBoxControl2.Parent = this.Form1;
            // 
            // chkCst
            // 
            this.chkCst.Page = this.Form1;
            // Each filter criterion is a checkbox, an operator list and a text value. All three
            // must be read together to build a condition.
            this.chkCst.Parent = this.GroupBoxControl2;
            // 
            // chkCfop
            // 
            this.chkCfop.Page = this.Form1;
            this.chkCfop.Parent = this.GroupBoxControl2;
            // 
            // txtCst
            // 
            this.txtCst.Page = this.Form1;
            this.txtCst.Parent = this.GroupBoxControl2;
            // 
            // txtCfop
            // 
            this.txtCfop.Page = this.Form1;
            this.txtCfop.Parent = this.GroupBoxControl2;
            // 
            // chkAliqPis
            // 
            this.chkAliqPis.Page = this.Form1;
            this.chkAliqPis.Parent = this.GroupBoxControl2;
            // 
            // txtAliqPis
            // 
            this.txtAliqPis.Page = this.Form1;
            this.txtAliqPis.Parent = this.GroupBoxControl2;
            // 
            // chkAliqCofins
            // 
            this.chkAliqCofins.Page = this.Form1;
            this.chkAliqCofins.Parent = this.GroupBoxControl2;
            // 
            // txtAliqCofins
            // 
            this.txtAliqCofins.Page = this.Form1;
            this.txtAliqCofins.Parent = this.GroupBoxControl2;
            // 
            // cmbCst
            // 
            this.cmbCst.Page = this.Form1;
            // cmbCst pairs with chkCst and txtCst. Its item list is filled further down with five
            // entries, one more than each of the other three operator lists.
            this.cmbCst.Parent = this.GroupBoxControl2;
            // 
            // cmbAliqCofins
            // 
            this.cmbAliqCofins.Page = this.Form1;
            this.cmbAliqCofins.Parent = this.GroupBoxControl2;
            // 
            // cmbAliqPis
            // 
            this.cmbAliqPis.Page = this.Form1;
            // cmbAliqPis pairs with chkAliqPis and txtAliqPis, and cmbAliqCofins pairs with
            // chkAliqCofins and txtAliqCofins, even though the two combo boxes are linked in the
            // opposite order.
            this.cmbAliqPis.Parent = this.GroupBoxControl2;
            // 
            // cmbCfop
            // 
            this.cmbCfop.Page = this.Form1;
            this.cmbCfop.Parent = this.GroupBoxControl2;
            // Only the summary and operations group headers get render hooks. They fire before,
            // during and after each group instance is rendered.
            GroupHeaderBand5.BeginRender += new EventHandler(this.GroupHeaderBand5__BeginRender);
            // By mirrored position, the three Resumo headers hooked here, GroupHeaderBand5,
            // GroupHeaderBand2 and GroupHeaderBand1, are exactly those closed by the footers that
            // hold Sum objects: GroupFooterBand1, GroupFooterBand4 and GroupFooterBand5.
            GroupHeaderBand5.EndRender += new EventHandler(this.GroupHeaderBand5__EndRender);
            GroupHeaderBand2.BeginRender += new EventHandler(this.GroupHeaderBand2__BeginRender);
            GroupHeaderBand2.EndRender += new EventHandler(this.GroupHeaderBand2__EndRender);
            GroupHeaderBand1.BeginRender += new EventHandler(this.GroupHeaderBand1__BeginRender);
            GroupHeaderBand1.EndRender += new EventHandler(this.GroupHeaderBand1__EndRender);
            // On Operações the same pattern holds for GroupHeaderBand22, GroupHeaderBand19 and
            // GroupHeaderBand18, which GroupFooterBand17, GroupFooterBand20 and GroupFooterBand22
            // close. The unhooked GroupHeaderBand17, GroupHeaderBand20 and GroupHeaderBand21 are
            // closed by footers with no Sum objects.
            GroupHeaderBand22.BeginRender += new EventHandler(this.GroupHeaderBand22__BeginRender);
            GroupHeaderBand22.EndRender += new EventHandler(this.GroupHeaderBand22__EndRender);
            GroupHeaderBand19.BeginRender += new EventHandler(this.GroupHeaderBand19__BeginRender);
            GroupHeaderBand19.EndRender += new EventHandler(this.GroupHeaderBand19__EndRender);
            GroupHeaderBand18.BeginRender += new EventHandler(this.GroupHeaderBand18__BeginRender);
            GroupHeaderBand18.EndRender += new EventHandler(this.GroupHeaderBand18__EndRender);
            // Rendering fires once per group instance, while BeginRender and EndRender bracket the
            // band's whole pass.
            GroupHeaderBand5.Rendering += new EventHandler(this.GroupHeaderBand5__Rendering);
            // The Rendering subscriptions go to the same six headers in the same order, so every
            // hooked band has all three handlers: BeginRender, EndRender and Rendering.
            GroupHeaderBand2.Rendering += new EventHandler(this.GroupHeaderBand2__Rendering);
            GroupHeaderBand1.Rendering += new EventHandler(this.GroupHeaderBand1__Rendering);
            GroupHeaderBand22.Rendering += new EventHandler(this.GroupHeaderBand22__Rendering);
            GroupHeaderBand19.Rendering += new EventHandler(this.GroupHeaderBand19__Rendering);
            GroupHeaderBand18.Rendering += new EventHandler(this.GroupHeaderBand18__Rendering);
            // This runs after the whole report has rendered, once every page and total is
            // complete.
            this.EndRender += new System.EventHandler(this.EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_AlíquotaWordsToEnd__EndRender);
            // The aggregate list registers every running sum the report keeps. A total added to a
            // footer needs its Sum object listed here too, or the engine never collects or resets
            // it.
            this.AggregateFunctions = new object[] {
        Text123_Sum,
        Text124_Sum,
        Text125_Sum,
        Text127_Sum,
        Text128_Sum,
        Text130_Sum,
        Text131_Sum,
        Text132_Sum,
        Text133_Sum,
        Text134_Sum,
        Text136_Sum,
        Text137_Sum,
        Text138_Sum,
        Text139_Sum,
        Text140_Sum,
        Text151_Sum,
        Text152_Sum,
        Text153_Sum,
        Text155_Sum,
        Text156_Sum,
        Text158_Sum,
        Text159_Sum,
        Text160_Sum,
        Text161_Sum,
        Text162_Sum,
        Text164_Sum,
        Text165_Sum,
        Text166_Sum,
        Text167_Sum,
        Text168_Sum};
            // Each band's child list is cleared before refilling, so calling this method again
            // cannot add duplicate components.
            this.PageHeaderBand3.Components.Clear();
            // PageHeaderBand3 is Resumo's page header. It has ten texts, Text104, Text93 to
            // Text100 and Text103, plus Container3.
            this.PageHeaderBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text104,
            this.Text93,
            this.Text94,
            this.Text95,
            this.Text96,
            this.Text97,
            this.Text98,
            this.Text99,
            this.Text100,
            this.Text103,
            this.Container3});
            // PageFooterBand3 holds two components, like every page footer here: Text105 and
            // txtVersao.
            this.PageFooterBand3.Components.Clear();
            this.PageFooterBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text105,
            this.txtVersao});
            // HeaderBand1 comes after the page bands and before GroupHeaderBand1 in Resumo's list,
            // and holds only Text107. It is the only plain header band in this method.
            this.HeaderBand1.Components.Clear();
            this.HeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text107});
            this.GroupHeaderBand1.Components.Clear();
            this.GroupHeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text109,
            this.Text110,
            this.Text111,
            this.Text114,
            this.Text115,
            this.Text116,
            this.Text117,
            this.Text118,
            this.Text119,
            this.Text108});
            this.GroupFooterBand1.Components.Clear();
            // The thirty entries in AggregateFunctions fall into six footers, five each:
            // GroupFooterBand1, GroupFooterBand4 and GroupFooterBand5 on Resumo, and
            // GroupFooterBand17, GroupFooterBand20 and GroupFooterBand22 on Operações. For this
            // band they are Text123, Text124, Text125, Text127 and Text128.
            this.GroupFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text121,
            this.Text122,
            this.Text123,
            this.Text124,
            this.Text125,
            this.Text126,
            this.Text127,
            this.Text128,
            this.Text120});
            this.GroupFooterBand4.Components.Clear();
            // Text129 leads GroupFooterBand4's list and is the only text in it without a Sum
            // object.
            this.GroupFooterBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text129,
            this.Text130,
            this.Text131,
            this.Text132,
            this.Text133,
            this.Text134});
            this.GroupFooterBand5.Components.Clear();
            // GroupFooterBand5 likewise starts with Text135, its one text without a Sum object,
            // followed by Text136 to Text140.
            this.GroupFooterBand5.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text135,
            this.Text136,
            this.Text137,
            this.Text138,
            this.Text139,
            this.Text140});
            // Resumo ends up with fourteen bands: two page bands, HeaderBand1, five group headers,
            // DataBand1 and five footers. The counts of headers and footers must stay equal.
            this.Resumo.Components.Clear();
            // Bands render in the order they appear in this collection. Group headers nest from
            // outer to inner in order, and the footers follow in reverse, innermost first. If this
            // order is changed, the footers no longer close the matching group.
            this.Resumo.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand3,
            this.PageFooterBand3,
            this.HeaderBand1,
            this.GroupHeaderBand1,
            this.GroupHeaderBand2,
            this.GroupHeaderBand3,
            this.GroupHeaderBand4,
            this.GroupHeaderBand5,
            this.DataBand1,
            this.GroupFooterBand1,
            this.GroupFooterBand2,
            this.GroupFooterBand3,
            this.GroupFooterBand4,
            this.GroupFooterBand5});
            this.PageHeaderBand2.Components.Clear();
            this.PageHeaderBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text58,
            this.Text49,
            this.Text50,
            this.Text51,
            this.Text52,
            this.Text53,
            this.Text54,
            this.Text55,
            this.Text56,
            this.Text57,
            this.Container2});
            this.PageFooterBand1.Components.Clear();
            this.PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text59,
            this.Text60});
            this.GroupHeaderBand17.Components.Clear();
            this.GroupHeaderBand17.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text101});
            this.GroupHeaderBand18.Components.Clear();
            this.GroupHeaderBand18.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text102,
            this.Text112,
            this.Text113,
            this.Text141,
            this.Text142,
            this.Text143,
            this.Text144,
            this.Text145,
            this.Text146,
            this.Text147});
            this.GroupFooterBand17.Components.Clear();
            // Text149 is last in GroupFooterBand17's list even though its number is lower than
            // Text150 to Text156, just as Text120 is last in GroupFooterBand1.
            this.GroupFooterBand17.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text148,
            this.Text150,
            this.Text151,
            this.Text152,
            this.Text153,
            this.Text154,
            this.Text155,
            this.Text156,
            this.Text149});
            this.GroupFooterBand20.Components.Clear();
            this.GroupFooterBand20.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text157,
            this.Text158,
            this.Text159,
            this.Text160,
            this.Text161,
            this.Text162});
            this.GroupFooterBand22.Components.Clear();
            this.GroupFooterBand22.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text163,
            this.Text164,
            this.Text165,
            this.Text166,
            this.Text167,
            this.Text168});
            // Operações gets fifteen bands: two page bands, six group headers, DataBand4 and six
            // footers.
            this.Operações.Components.Clear();
            // The six group headers here pair with the six footers that follow the data band. Each
            // footer closes the header at the mirrored position.
            this.Operações.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand2,
            this.PageFooterBand1,
            this.GroupHeaderBand17,
            this.GroupHeaderBand18,
            this.GroupHeaderBand19,
            this.GroupHeaderBand20,
            this.GroupHeaderBand21,
            this.GroupHeaderBand22,
            this.DataBand4,
            this.GroupFooterBand17,
            this.GroupFooterBand6,
            this.GroupFooterBand7,
            this.GroupFooterBand20,
            this.GroupFooterBand22,
            this.GroupFooterBand8});
            this.PageHeaderBand1.Components.Clear();
            this.PageHeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text4,
            this.Text14,
            this.Text15,
            this.Text17,
            this.Text23,
            this.Text26,
            this.Text27,
            this.Text28,
            this.Text29,
            this.Container1,
            this.Text1});
            this.PageFooterBand2.Components.Clear();
            this.PageFooterBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text30,
            this.Text31});
            // Among the group and data bands of Entrada_de_Nota, only HeaderAliquotaCofins,
            // HeaderNota and DadosItem get child lists in this method.
            this.HeaderAliquotaCofins.Components.Clear();
            this.HeaderAliquotaCofins.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text34});
            this.HeaderNota.Components.Clear();
            this.HeaderNota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text2,
            this.Text3});
            this.DadosItem.Components.Clear();
            this.DadosItem.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text9});
            // Entrada_de_Nota gets seventeen bands: two page bands, seven headers, DadosItem and
            // seven footers.
            this.Entrada_de_Nota.Components.Clear();
            // The headers go from outermost to innermost: origin, operation type, tax situation,
            // CFOP, PIS rate, COFINS rate, invoice. The footers then close them in exactly the
            // reverse order.
            this.Entrada_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand1,
            this.PageFooterBand2,
            this.HeaderOrigem,
            this.HeaderTipoOperacao,
            this.HeaderSitTrib,
            this.HeaderCfop,
            this.HeaderAliquotaPis,
            this.HeaderAliquotaCofins,
            this.HeaderNota,
            this.DadosItem,
            this.FooterNota,
            this.FooterAliquotaCofins,
            this.FooterAliquotaPis,
            this.FooterCfop,
            this.FooterSitTrib,
            this.FooterTipoOperacao,
            this.FooterOrigem});
            this.PageHeaderBand4.Components.Clear();
            this.PageHeaderBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text5,
            this.Text6,
            this.Text7,
            this.Text8,
            this.Text10,
            this.Text11,
            this.Text12,
            this.Text13,
            this.Text16,
            this.Container4,
            this.Text18});
            this.PageFooterBand4.Components.Clear();
            this.PageFooterBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text19,
            this.Text20});
            this.GroupHeaderBand11.Components.Clear();
            this.GroupHeaderBand11.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text21});
            this.GroupHeaderBand12.Components.Clear();
            this.GroupHeaderBand12.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text22,
            this.Text24});
            this.DataBand2.Components.Clear();
            this.DataBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text25});
            // Emissao_de_Nota's list has the same seventeen-band shape. Counting positions,
            // GroupHeaderBand6 is the first header and is closed by GroupFooterBand15, the seventh
            // footer.
            this.Emissao_de_Nota.Components.Clear();
            // There are seven group headers and seven footers around DataBand2. Their counts must
            // stay equal so that each group closes.
            this.Emissao_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand4,
            this.PageFooterBand4,
            this.GroupHeaderBand6,
            this.GroupHeaderBand7,
            this.GroupHeaderBand8,
            this.GroupHeaderBand9,
            this.GroupHeaderBand10,
            this.GroupHeaderBand11,
            this.GroupHeaderBand12,
            this.DataBand2,
            this.GroupFooterBand9,
            this.GroupFooterBand10,
            this.GroupFooterBand11,
            this.GroupFooterBand12,
            this.GroupFooterBand13,
            this.GroupFooterBand14,
            this.GroupFooterBand15});
            this.PageHeaderBand5.Components.Clear();
            this.PageHeaderBand5.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text32,
            this.Text33,
            this.Text35,
            this.Text36,
            this.Text37,
            this.Text38,
            this.Text39,
            this.Text40,
            this.Text41,
            this.Container5,
            this.Text42});
            this.PageFooterBand5.Components.Clear();
            this.PageFooterBand5.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text43,
            this.Text44});
            this.GroupHeaderBand24.Components.Clear();
            this.GroupHeaderBand24.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text45});
            this.GroupHeaderBand25.Components.Clear();
            this.GroupHeaderBand25.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text46,
            this.Text47});
            this.DataBand3.Components.Clear();
            this.DataBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text48});
            // Cupom_Fiscal's seventeen bands pair the same way. The header at position p, counted
            // from the outermost, is closed by the footer at position 8 minus p, counted from
            // DataBand3. For example, GroupHeaderBand16 at position four is closed by
            // GroupFooterBand21, also at position four.
            this.Cupom_Fiscal.Components.Clear();
            // Like the issued invoice page, this page has seven nested groups around DataBand3,
            // with the footers in reverse order.
            this.Cupom_Fiscal.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand5,
            this.PageFooterBand5,
            this.GroupHeaderBand13,
            this.GroupHeaderBand14,
            this.GroupHeaderBand15,
            this.GroupHeaderBand16,
            this.GroupHeaderBand23,
            this.GroupHeaderBand24,
            this.GroupHeaderBand25,
            this.DataBand3,
            this.GroupFooterBand16,
            this.GroupFooterBand18,
            this.GroupFooterBand19,
            this.GroupFooterBand21,
            this.GroupFooterBand23,
            this.GroupFooterBand24,
            this.GroupFooterBand25});
            this.GroupBoxControl1.Components.Clear();
            // The four checkboxes are listed in the same order they are linked above.
            this.GroupBoxControl1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.chkEntrada,
            this.chkEmissao,
            this.chkCupons,
            this.chkItens});
            // Items are cleared first so the list holds exactly these entries. That gives index 0
            // for "=", 1 for "<>", 2 for ">", 3 for "<" and, for cmbCst only, 4 for the empty
            // string.
            this.cmbCst.Items.Clear();
            // cmbCst is the only operator list with an extra empty entry. Code that reads the
            // selected operator must accept it, along with the four comparison signs.
            this.cmbCst.Items.AddRange(new object[] {
            "=",
            "<>",
            ">",
            "<",
            ""});
            // cmbAliqCofins, cmbAliqPis and cmbCfop get identical four-item lists. The same index
            // means the same operator in all three, and in cmbCst for indexes 0 to 3.
            this.cmbAliqCofins.Items.Clear();
            // The rate and CFOP lists offer only the four comparison operators. An unset selection
            // there is not one of the listed items.
            this.cmbAliqCofins.Items.AddRange(new object[] {
            "=",
            "<>",
            ">",
            "<"});
            this.cmbAliqPis.Items.Clear();
            this.cmbAliqPis.Items.AddRange(new object[] {
            "=",
            "<>",
            ">",
            "<"});
            this.cmbCfop.Items.Clear();
            this.cmbCfop.Items.AddRange(new object[] {
            "=",
            "<>",
            ">",
            "<"});
            this.GroupBoxControl2.Components.Clear();
            // The twelve controls are listed in partial runs by kind, not as checkbox, text box
            // and combo box per criterion. Any code that pairs them must go by name, not by
            // position in this list.
            this.GroupBoxControl2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.chkCst,
            this.chkCfop,
            this.txtCst,
            this.txtCfop,
            this.chkAliqPis,
            this.txtAliqPis,
            this.chkAliqCofins,
            this.txtAliqCofins,
            this.cmbCst,
            this.cmbAliqCofins,
            this.cmbAliqPis,
            this.cmbCfop});
            this.Form1.Components.Clear();
            // Form1 has nine direct children: DataInicial, DataFinal, two buttons, three labels
            // and the two group boxes. The checkboxes, text boxes and combo boxes reach the form
            // only through the boxes.
            this.Form1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.DataInicial,
            this.DataFinal,
            this.ButtonControl1,
            this.ButtonControl2,
            this.LabelControl3,
            this.LabelControl4,
            this.LabelControl5,
            this.GroupBoxControl1,
            this.GroupBoxControl2});
            // Pages is cleared and refilled with six pages, so Resumo comes first and Form1 last.
            this.Pages.Clear();
            // Page order sets the order of the pages in the rendered output. Form1 is a dialog
            // page that holds only the filter controls, not report bands.
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
            this.Resumo,
            this.Operações,
            this.Entrada_de_Nota,
            this.Emissao_de_Nota,
            this.Cupom_Fiscal,
            this.Form1});
            // Every column in both sources repeats one string in its three name arguments, so the
            // name used in expressions is the same as the field name. Empresa's four columns are
            // all strings, including CODLOJA.
            this.Empresa.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODLOJA", "CODLOJA", "CODLOJA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAOSOCIAL", "RAZAOSOCIAL", "RAZAOSOCIAL", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ", "CNPJ", "CNPJ", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string))});
            // Empresa is registered as a data source right after its columns are declared, and
            // Operacoes follows the same two steps below.
            this.DataSources.Add(this.Empresa);
            // Column names and types must match what the query returns. CST is text, while CST_INT
            // carries the same code as an integer, for numeric comparisons and sorting.
            this.Operacoes.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRICAO", "DESCRICAO", "DESCRICAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CST", "CST", "CST", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DESC_CST", "DESC_CST", "DESC_CST", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CFOP", "CFOP", "CFOP", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("PERCPIS", "PERCPIS", "PERCPIS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEPIS", "BASEPIS", "BASEPIS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORPIS", "VALORPIS", "VALORPIS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("PERCCOFINS", "PERCCOFINS", "PERCCOFINS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASECOFINS", "BASECOFINS", "BASECOFINS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORCOFINS", "VALORCOFINS", "VALORCOFINS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL_ITEM", "TOTAL_ITEM", "TOTAL_ITEM", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_OPERACAO", "TIPO_OPERACAO", "TIPO_OPERACAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ID", "ID", "ID", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODNOTA", "CODNOTA", "CODNOTA", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CST_INT", "CST_INT", "CST_INT", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", typeof(string))});
            // Operacoes has eighteen columns. CODPROD, CFOP, ID, CODNOTA and CST_INT are int; the
            // PIS and COFINS rate, base and value columns and TOTAL_ITEM are decimal; the other
            // six are strings. FANTASIA appears in both this source and Empresa.
            this.DataSources.Add(this.Operacoes);
            // The two data sources read through this connection by name, so renaming it means
            // renaming it in every source that refers to it.
            this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", "Data Source=sqlserver.example;Initial Catalog=DbBeldelin;Integrated Security=False", false));
            // These handlers run when each source connects, so the SQL they set up can use the
            // filter values chosen in Form1.
            this.Empresa.Connecting += new System.EventHandler(this.GetEmpresa_SqlCommand);
            // Operacoes holds one row per item, and the report pages group those rows by CST, CFOP
            // and rate.
            this.Operacoes.Connecting += new System.EventHandler(this.GetOperacoes_SqlCommand);
        }
    }
}
